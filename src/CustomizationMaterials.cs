using UnityEngine;

/// <summary>
/// The outfit data the runners are dressed from, one PurchaseData array per part.
/// </summary>
public class CustomizationMaterials : MonoBehaviour {

	public PurchaseData[] topsData;
	public PurchaseData[] shortsData;
	public PurchaseData[] skinColorData;
	public PurchaseData[] boyHeadData;
	public PurchaseData[] girlHeadData;
	public PurchaseData[] hairColorData;
	public PurchaseData[] eyeColorData;
	public PurchaseData[] shoesData;
	public PurchaseData[] socksData;
	public PurchaseData[] wristbandData;
	public PurchaseData[] hatsData;

	// Called once the runners are dressed: the data's object leaves the scene at the end of the frame.
	public void DestroyCustomizationManager ()
	{
		Destroy(gameObject);
	}
}
