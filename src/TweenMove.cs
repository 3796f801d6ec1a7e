/*
 * Wraps iTween calls on this object. Each method passes axis values, the ease type, and speed as
 * the duration in seconds. Move and Rotate target another object's world position or Euler angles,
 * and MoveVector3 goes to a given point. RotateVector3 adds the given angles to the current
 * rotation, while ScaleBy multiplies the scale and ScaleTo sets it.
 */
using UnityEngine;

public class TweenMove : MonoBehaviour {
	public void Move(GameObject pos, iTween.EaseType transitionType, float speed) {
   		iTween.MoveTo(gameObject, iTween.Hash("x", pos.transform.position.x, "y", pos.transform.position.y, "z", pos.transform.position.z, 
										"easetype", transitionType, "time", speed));
	}
	
	public void Rotate(GameObject pos, iTween.EaseType transitionType, float speed) {
   		iTween.RotateTo(gameObject, iTween.Hash("x", pos.transform.eulerAngles.x, "y", pos.transform.eulerAngles.y, "z", pos.transform.eulerAngles.z, 
										"easetype", transitionType, "time", speed));
	}
	
	public void RotateVector3(Vector3 pos, iTween.EaseType transitionType, float speed) {
		iTween.RotateAdd(gameObject, iTween.Hash("x", pos.x, "y", pos.y, "z", pos.z, 
										"easetype", transitionType, "time", speed));
	}
	
	public void MoveVector3(Vector3 pos, iTween.EaseType transitionType, float speed) {
		iTween.MoveTo(gameObject, iTween.Hash("x", pos.x, "y", pos.y, "z", pos.z, 
										"easetype", transitionType, "time", speed));
	}
	
	public void ScaleBy(Vector3 amount, iTween.EaseType transitionType, float speed) {
		iTween.ScaleBy(gameObject, iTween.Hash("amount", amount, "easetype", transitionType, "time", speed));
	}
	
	public void ScaleTo(Vector3 amount, iTween.EaseType transitionType, float speed) {
		iTween.ScaleTo(gameObject, iTween.Hash("scale", amount, "easetype", transitionType, "time", speed));
	}
}
