/*
 * Randomly dresses a zombie by swapping materials on its body, head and shoes renderers and by
 * toggling its hat and hair renderers. Awake caches the three renderers that DressUpAsType later
 * edits. Each DressUpAsType call first hides every hat and restores the plain hair. It then picks
 * skin, clothing and shoes for the given type, may add a holiday or regular hat, and finally
 * writes the edited material arrays back.
 */
using UnityEngine;

public class DressUpZombie : MonoBehaviour
{
	public MeshRenderer hairRenderer;

	public GameObject eyebrowsGO;

	public GameObject shoesGO;

	public GameObject bodyGO;

	public GameObject headGO;

	private Renderer bodyRenderer;

	private Renderer headRenderer;

	private Renderer shoesRenderer;

	public MeshRenderer hairForHatRenderer;

	public MeshRenderer[] hatRenderers;

	public Material[] hairColMat;

	public Material[] shirtMat;

	public Material[] pantsMat;

	public Material[] shoesMat;

	public Material[] headMat;

	public Material[] bodyMat;

	private void Awake()
	{
		// Body, head and shoes objects each need a Renderer, because DressUpAsType uses these
		// without null checks.
		bodyRenderer = bodyGO.GetComponent<Renderer>();
		headRenderer = headGO.GetComponent<Renderer>();
		shoesRenderer = shoesGO.GetComponent<Renderer>();
	}

	/// <summary>
	/// Shows one of three hat pairs: 0 shows hats 2 and 3 over the normal hair, while 1 and 2 show
	/// hats 4 and 5 or 6 and 7 and swap the hair for the hat hair.
	/// </summary>
	private void DonWeNowOurGayApparel(int randomHolidayOutfit)
	{
		switch (randomHolidayOutfit)
		{
		case 0:
			hatRenderers[2].enabled = true;
			hatRenderers[3].enabled = true;
			break;
		case 1:
			hatRenderers[4].enabled = true;
			hatRenderers[5].enabled = true;
			hairRenderer.enabled = false;
			hairForHatRenderer.enabled = true;
			break;
		case 2:
			hatRenderers[6].enabled = true;
			hatRenderers[7].enabled = true;
			hairRenderer.enabled = false;
			hairForHatRenderer.enabled = true;
			break;
		}
	}

	public void DressUpAsType(int argZombieClothingType, bool argIsHolidayLevel)
	{
		for (int i = 0; i < hatRenderers.Length; i++)
		{
			hatRenderers[i].enabled = false;
		}
		if (hairRenderer != null)
		{
			hairRenderer.enabled = true;
		}
		if (hairForHatRenderer != null)
		{
			hairForHatRenderer.enabled = false;
		}
		// One index picks both skin materials so body and head match, so headMat needs at least as
		// many entries as bodyMat. Renderer.materials returns a copy, so these arrays change
		// nothing until they are reassigned at the end.
		int skinIndex = Random.Range(0, bodyMat.Length);
		Material[] bodyMaterials = bodyRenderer.materials;
		bodyMaterials[2] = bodyMat[skinIndex];
		Material[] headMaterials = headRenderer.materials;
		headMaterials[0] = headMat[skinIndex];
		Material[] shoesMaterials = shoesRenderer.materials;
		int randomHolidayOutfit = Random.Range(0, 3);
		// Integer Random.Range excludes its maximum, so Range(5, 9) yields shirts 5 to 8; type 2
		// and unknown types fall to the default.
		switch (argZombieClothingType)
		{
		case 0:
			bodyMaterials[0] = shirtMat[Random.Range(5, 9)];
			bodyMaterials[1] = pantsMat[Random.Range(5, 7)];
			shoesMaterials[0] = shoesMat[4];
			if (argIsHolidayLevel)
			{
				DonWeNowOurGayApparel(randomHolidayOutfit);
			}
			break;
		case 1:
			bodyMaterials[0] = shirtMat[0];
			bodyMaterials[1] = pantsMat[0];
			shoesMaterials[0] = shoesMat[0];
			if (argIsHolidayLevel)
			{
				DonWeNowOurGayApparel(randomHolidayOutfit);
			}
			break;
		case 3:
		{
			int outfitIndex = Random.Range(3, 5);
			bodyMaterials[0] = shirtMat[outfitIndex];
			bodyMaterials[1] = pantsMat[outfitIndex];
			shoesMaterials[0] = shoesMat[Random.Range(2, 4)];
			if (argIsHolidayLevel)
			{
				DonWeNowOurGayApparel(randomHolidayOutfit);
				break;
			}
			// Five of the ten values exceed 4, giving a half chance of a hat.
			if (Random.Range(0, 10) > 4)
			{
				hatRenderers[1].enabled = true;
				hairRenderer.enabled = false;
				hairForHatRenderer.enabled = true;
			}
			break;
		}
		default:
			bodyMaterials[0] = shirtMat[Random.Range(1, 3)];
			bodyMaterials[1] = pantsMat[1];
			shoesMaterials[0] = shoesMat[1];
			if (argIsHolidayLevel)
			{
				DonWeNowOurGayApparel(randomHolidayOutfit);
			}
			else if (Random.Range(0, 10) > 4)
			{
				hatRenderers[0].enabled = true;
				hairRenderer.enabled = false;
				hairForHatRenderer.enabled = true;
			}
			break;
		}
		bodyRenderer.materials = bodyMaterials;
		headRenderer.materials = headMaterials;
		shoesRenderer.materials = shoesMaterials;
	}
}
