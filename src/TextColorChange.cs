/*
 * Sets a text mesh to its selected or main colour on request.
 */
using UnityEngine;

public class TextColorChange : MonoBehaviour {
	public TextMesh buttonName;
	public Color mainCol;
	public Color selectedCol;
	
	public void ChangeColorSelected () {
		buttonName.color = selectedCol;
	}
	
	public void ChangeColorMain () {
		buttonName.color = mainCol;
	}
}
