using UnityEngine;

/// <summary>
/// One outfit item of the Locker Room: the material the runner wears and the category it sits in.
/// </summary>
[System.Serializable]
public class PurchaseData {

	public Material itemMaterial;
	public DressUpScript.SELECTED_CATEGORY categoryType;
}
