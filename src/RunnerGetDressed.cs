/*
 * Dresses a runner character by switching child meshes on and off and swapping their materials,
 * using the material lists in _runnerCustomization indexed by the chosen item ids. The PutOn and
 * Set methods each record one choice in a current field and repaint the active gender's meshes;
 * many of them read other current fields, so the stored state must stay in step with what is
 * shown. Gender choice, hats and hair go through shared reset helpers: PutOnHat clears every hat
 * and hair mesh before ApplyHat shows one combination. DressUpPremadeCharacter sets a whole fixed
 * outfit in one pass, and the Destroy methods then remove objects that are inactive or no longer
 * needed.
 */
using UnityEngine;

public class RunnerGetDressed : MonoBehaviour 
{
	
	/// <summary>
	/// Every material comes from this object's data arrays. Tops, shorts, skin, shoes, socks,
	/// wristbands, heads and hats are indexed by the id as given; hair colour and eye colour are
	/// indexed by id - 1.
	/// </summary>
	public CustomizationMaterials _runnerCustomization;
	/// <summary>
	/// When true, the wristbands and the accessories tied to hats 2 and 16 and to the outfit check
	/// in ToggleAmazonArmor stay hidden, and SetGender hides the clothing meshes.
	/// </summary>
	public bool isProfile;
	/// <summary>
	/// Each gender has two body meshes: the T-shirt mesh for tops up to LAST_TSHIRT_INDEX and the
	/// lycra mesh for higher tops. At most one of the four is meant to be active at a time.
	/// </summary>
	public GameObject boyTshirtShorts, boyLycra, girlTshirtShorts, girlLycra;
    public GameObject[] boyHairGO;
	public GameObject[] girlHairGO;
	/// <summary>
	/// Indexed by currentGender - 1 in ApplyHair, so entry 0 goes with gender 1 and entry 1 with
	/// gender 2.
	/// </summary>
	public GameObject[] hatHair;
	/// <summary>
	/// Not indexed by hat id: ApplyHat maps each hat id to one or more entries here, for example
	/// hat 13 to hats[21] and hats 11 and 12 both to hats[9].
	/// </summary>
	public GameObject[] hats;
	/// <summary>
	/// Only entries 2, 3, 5, 7, 8 and 9 are switched by this class; DisableHats turns them all off
	/// before a new hat is applied.
	/// </summary>
	public GameObject[] accessories;
	public GameObject[] eyesGO;
	public GameObject eyelidsBoyGO, eyelidsGirlGO;
	public GameObject gymBoyEyebrowsGO,gymGirlEyebrowsGO;
	public GameObject gymHeadGO;
	public GameObject boyShoes, girlShoes;
	public GameObject boySocks, girlSocks;
    public GameObject boyWristbandL, boyWristbandR, girlWristbandL, girlWristbandR;
	/// <summary>
	/// Static, so every instance shares it and each Start call rewrites it. Tops with an index at
	/// or below it use the T-shirt mesh, higher ones the lycra mesh.
	/// </summary>
	public static int LAST_TSHIRT_INDEX = 33; // tops index
	
	[Space(10)]
	public int currentTop;//for tops
	/// <summary>
	/// Refreshed from PlayerProfiles on every PutOnShorts call for gender 1 or 2, whether or not it
	/// is used.
	/// </summary>
	public int lastTshirtTop;
	public int currentShorts;
	public int currentSkin;
	public int currentShoes;
	/// <summary>
	/// 1 selects the boy meshes and 2 the girl meshes; the PutOn methods change no meshes for any
	/// other value.
	/// </summary>
	public int currentGender;
	public int currentHairCol;
	/// <summary>
	/// 1-based: style 1 shows boyHairGO[0] or girlHairGO[0].
	/// </summary>
	public int currentHairStyle;
	public int currentEyeCol;
	public int currentSocks;
	public int currentWristband;
	public int currentHat;//for Hats
	
	[Space(10)]
	public int autoDressup;
	public string characterName;
	
	[Space(10)]
	public GameObject[] introSceneGO; 
	public GameObject tricycleGO, boxkartGO;
	public GameObject[] slidingTempleDoorsGO; 
	public GameObject[] templeSpiderWebGO;

	/// <summary>
	/// The premade-character switches handle values 0 through 13, the same range as these two
	/// constants.
	/// </summary>
	public const int AUTODRESS_START_INDEX = 0;
	public const int AUTODRESS_END_INDEX = 13;

	/// <summary>
	/// Passing true to DestroyImmediate lets Unity destroy the objects even when they are assets.
	/// After this the array entries compare equal to null in Unity, so the loop must not be run
	/// again expecting live objects.
	/// </summary>
	public void DestroyTempleDoor()
	{
		for( int i = 0; i < slidingTempleDoorsGO.Length; ++i )
			DestroyImmediate( slidingTempleDoorsGO[i], true );
	}

	public void DestroySpiderWeb()
	{
		for( int i = 0; i < templeSpiderWebGO.Length; ++i )
			DestroyImmediate( templeSpiderWebGO[i], true );
	}
	
	/// <summary>
	/// Same pattern as the door and web methods: every listed object is destroyed at once, not at
	/// the end of the frame.
	/// </summary>
	public void DestroyUnusedIntroSceneObjects()
	{
		for( int i = 0; i < introSceneGO.Length; ++i )
			DestroyImmediate( introSceneGO[i], true );
	}
	
	public void DestroyTricycle()
	{
		DestroyImmediate( tricycleGO, true );
	}

	public void DestroyBoxkart()
	{
		DestroyImmediate( boxkartGO, true );
	}
	
	/// <summary>
	/// Keeps only what is active right now, so call it after the final outfit, gender and hat are
	/// in place. Anything destroyed here cannot be shown again, and later dress-up calls that reach
	/// one of these fields will meet a destroyed object.
	/// </summary>
	public void DestroyUnusedBodyParts()
	{
		if( boyTshirtShorts.activeSelf == false )
			DestroyImmediate( boyTshirtShorts, true );
		
		if( girlTshirtShorts.activeSelf == false )
			DestroyImmediate( girlTshirtShorts, true );
		
		if( boyLycra.activeSelf == false )
			DestroyImmediate( boyLycra, true );
		
		if( girlLycra.activeSelf == false )
			DestroyImmediate( girlLycra, true );
		
		for( int i = 0; i < boyHairGO.Length; ++i )
			if( boyHairGO[i].activeSelf == false )
				DestroyImmediate( boyHairGO[i], true );
		
		// Only the girl hair loop tolerates empty slots; the other arrays are read without a null
		// check.
		for( int i = 0; i < girlHairGO.Length; ++i )
			if( girlHairGO[i] != null && girlHairGO[i].activeSelf == false )
				DestroyImmediate( girlHairGO[i], true );

		for( int i = 0; i < hats.Length; ++i )
			if( hats[i].activeSelf == false )
				DestroyImmediate( hats[i], true );
		
		if( hatHair[0].activeSelf == false )
			DestroyImmediate( hatHair[0], true );
		
		if( hatHair[1].activeSelf == false )
			DestroyImmediate( hatHair[1], true );

		if( eyelidsBoyGO.activeSelf == false )
			DestroyImmediate( eyelidsBoyGO, true );

		if( eyelidsGirlGO.activeSelf == false )
			DestroyImmediate( eyelidsGirlGO, true );

		if( gymBoyEyebrowsGO.activeSelf == false )
			DestroyImmediate( gymBoyEyebrowsGO, true );
		
		if( gymGirlEyebrowsGO.activeSelf == false )
			DestroyImmediate( gymGirlEyebrowsGO, true );
		
		if( boyShoes.activeSelf == false )
			DestroyImmediate( boyShoes, true );

		if( girlShoes.activeSelf == false )
			DestroyImmediate( girlShoes, true );

		if( boySocks.activeSelf == false )
			DestroyImmediate( boySocks, true );

		if( girlSocks.activeSelf == false )
			DestroyImmediate( girlSocks, true );

        if (boyWristbandR.activeSelf == false)
			DestroyImmediate( boyWristbandR, true );

        if (boyWristbandL.activeSelf == false)
            DestroyImmediate(boyWristbandL, true);

        if (girlWristbandL.activeSelf == false)
            DestroyImmediate(girlWristbandL, true);

        if (girlWristbandR.activeSelf == false)
            DestroyImmediate(girlWristbandR, true);
	}
	
	/// <summary>
	/// Finds a TOPS entry followed by a LYCRA entry and stores the TOPS index. Example: with tops
	/// 0–33 and lycra from 34, the match is at i = 33, so the value stays 33. With no such pair the
	/// previous value is kept; with several pairs the last one wins.
	/// </summary>
	private void CalculateLastShirtIndex()
	{
		// Stops one short of the end because each step also reads entry i + 1.
		for( int i = 0; i < _runnerCustomization.topsData.Length - 1; ++i )
		{
			PurchaseData currentData = _runnerCustomization.topsData[i];
			PurchaseData nextData = _runnerCustomization.topsData[i+1];
			
			if( currentData.categoryType == DressUpScript.SELECTED_CATEGORY.TOPS && 
			   nextData.categoryType == DressUpScript.SELECTED_CATEGORY.LYCRA )
			{
				LAST_TSHIRT_INDEX = i;
			}
		}
	}

	/// <summary>
	/// Stores the top, then picks the mesh by comparing the id with LAST_TSHIRT_INDEX. Example with
	/// 33: id 12 shows the T-shirt mesh with tops, current shorts and skin, while id 40 shows the
	/// lycra mesh with skin and the top material twice. The outfit check runs last because it
	/// depends on the new top.
	/// </summary>
	public void PutOnTop( int id ) //tshirt or lycra
	{
		currentTop = id;

		if (currentGender == 1)
		{
			if( id <= LAST_TSHIRT_INDEX )
			{
				boyTshirtShorts.SetActive(true);
				boyLycra.SetActive(false);
				
				// Unity's Renderer.materials returns a copy of the array, so the edited array has
				// to be assigned back for the change to show.
				Material[] allMaterials = boyTshirtShorts.GetComponent<Renderer>().materials;
				// T-shirt mesh slot order is top, shorts, skin; the same order is used in
				// PutOnShorts and DressUpPremadeCharacter.
				allMaterials[0] = _runnerCustomization.topsData[currentTop].itemMaterial;
				allMaterials[1] = _runnerCustomization.shortsData[currentShorts].itemMaterial;
				allMaterials[2] = _runnerCustomization.skinColorData[currentSkin].itemMaterial;
				boyTshirtShorts.GetComponent<Renderer>().materials = allMaterials;
			}
			else
			{
				boyTshirtShorts.SetActive(false);
				boyLycra.SetActive(true);
				
				Material[] allMaterials = boyLycra.GetComponent<Renderer>().materials;
				// Lycra mesh slot order differs from the T-shirt mesh: skin first, then the top
				// material in slots 1 and 2; shorts are not applied.
				allMaterials[0] = _runnerCustomization.skinColorData[currentSkin].itemMaterial;
				allMaterials[1] = _runnerCustomization.topsData[currentTop].itemMaterial; // tops is center ( purchase data is center )
				allMaterials[2] = _runnerCustomization.topsData[currentTop].itemMaterial; // tops is center ( purchase data is center )
				boyLycra.GetComponent<Renderer>().materials = allMaterials;
			}
		}
		else if (currentGender == 2)
		{
			if( id <= LAST_TSHIRT_INDEX )
			{
				girlTshirtShorts.SetActive(true);
				girlLycra.SetActive(false);
				
				Material[] allMaterials = girlTshirtShorts.GetComponent<Renderer>().materials;
				allMaterials[0] = _runnerCustomization.topsData[currentTop].itemMaterial;
				allMaterials[1] = _runnerCustomization.shortsData[currentShorts].itemMaterial;
				allMaterials[2] = _runnerCustomization.skinColorData[currentSkin].itemMaterial;
				girlTshirtShorts.GetComponent<Renderer>().materials = allMaterials;
			}
			else
			{
				girlTshirtShorts.SetActive(false);
				girlLycra.SetActive(true);

				Material[] allMaterials = girlLycra.GetComponent<Renderer>().materials;
				allMaterials[0] = _runnerCustomization.skinColorData[currentSkin].itemMaterial;
				allMaterials[1] = _runnerCustomization.topsData[currentTop].itemMaterial; // tops is center ( purchase data is center )
				allMaterials[2] = _runnerCustomization.topsData[currentTop].itemMaterial; // tops is center ( purchase data is center )
				girlLycra.GetComponent<Renderer>().materials = allMaterials;
			}
		}
		
		ToggleAmazonArmor();
	}

	/// <summary>
	/// Hides every hat, the hat-linked accessories 2, 3, 5, 7, 8 and 9, and brings back both
	/// eyebrow meshes, which hats 14 and 15 hide.
	/// </summary>
	private void DisableHats()
	{
		if (hats != null && hatHair != null)
		{
			for( int i = 0; i < hats.Length; ++i )
				hats[i].SetActive(false);
			
			accessories[2].SetActive(false);
			accessories[3].SetActive(false);
			accessories[5].SetActive(false);
			accessories[7].SetActive(false);
			accessories[8].SetActive(false);
			accessories[9].SetActive(false);
		}
		
		gymBoyEyebrowsGO.SetActive(true);
		gymGirlEyebrowsGO.SetActive(true);
	}
	
	/// <summary>
	/// Shows accessories[2] only outside the profile screen, and only when hat 3, shorts 8 and
	/// shoes 8 are all worn with a T-shirt top (index up to LAST_TSHIRT_INDEX). Called after every
	/// top, shorts, shoes and hat-3 change, so the accessory follows the outfit.
	/// </summary>
	private void ToggleAmazonArmor()
	{
		if (!isProfile && currentHat == 3 && 
			currentShorts == 8 && 
			currentShoes == 8 && 
			currentTop <= LAST_TSHIRT_INDEX)
		{
			accessories[2].SetActive(true);
		}
		else
		{
			accessories[2].SetActive(false);
		}
	}

	/// <summary>
	/// Hides every hair style of both genders and both hat-hair meshes, leaving the head bare until
	/// a caller shows one.
	/// </summary>
	private void DisableAllHairStyles()
	{
		for( int i = 0; i < boyHairGO.Length; ++i ) boyHairGO[i].SetActive(false);

		for( int i = 0; i < girlHairGO.Length; ++i ) girlHairGO[i].SetActive(false);
			
		hatHair[0].SetActive(false);
		hatHair[1].SetActive(false);
	}

	/// <summary>
	/// Choosing a hair style removes any visible hat, but currentHat keeps its old value. The
	/// eyelid mesh is switched to match the gender here as well.
	/// </summary>
	public void PutOnHairStyle( int id )
	{
		// Runs before the hair is shown because DisableHats does not touch hair, while
		// DisableAllHairStyles below hides the hat-hair meshes too.
		DisableHats();
		
		currentHairStyle = id;
		DisableAllHairStyles();
		
		if (currentGender == 1)
		{
			// The id is 1-based; id 0 would index -1.
			boyHairGO[id-1].SetActive(true);
			eyelidsBoyGO.SetActive(true);
			eyelidsGirlGO.SetActive(false);
		}
		else if (currentGender == 2)
		{
			girlHairGO[id-1].SetActive(true);
			eyelidsBoyGO.SetActive(false);
			eyelidsGirlGO.SetActive(true);
		}

		// Reapplies the stored colour to every hair mesh, including the one just shown.
		SetHairCol(currentHairCol);
	}
	
	/// <summary>
	/// Always shows the T-shirt mesh, since only that mesh carries a shorts material. Example:
	/// currentTop 40 with LAST_TSHIRT_INDEX 33 and a stored T-shirt top of 5 changes currentTop to
	/// 5, so slot 0 gets topsData[5].
	/// </summary>
	public void PutOnShorts( int id )
	{
		currentShorts = id;
		// Read even when gender is neither 1 nor 2, in which case only currentShorts changes.
		int currentProfile = PlayerProfiles.GetCurrentPlayer();
		
		if (currentGender == 1)
		{
			boyTshirtShorts.SetActive(true);
			boyLycra.SetActive(false);
			
			Material[] allMaterials = boyTshirtShorts.GetComponent<Renderer>().materials;
			
			lastTshirtTop = PlayerProfiles.GetTshirtTopId(currentProfile);
			if( currentTop > LAST_TSHIRT_INDEX )
				currentTop = lastTshirtTop;
			
			allMaterials[0] = _runnerCustomization.topsData[currentTop].itemMaterial;
			allMaterials[1] = _runnerCustomization.shortsData[currentShorts].itemMaterial;
			allMaterials[2] = _runnerCustomization.skinColorData[currentSkin].itemMaterial;
			boyTshirtShorts.GetComponent<Renderer>().materials = allMaterials;
		}
		else if (currentGender == 2)
		{
			girlTshirtShorts.SetActive(true);
			girlLycra.SetActive(false);
			
			Material[] allMaterials = girlTshirtShorts.GetComponent<Renderer>().materials;
			
			lastTshirtTop = PlayerProfiles.GetTshirtTopId(currentProfile);
			if( currentTop > LAST_TSHIRT_INDEX )
				currentTop = lastTshirtTop;

			allMaterials[0] = _runnerCustomization.topsData[currentTop].itemMaterial;
			allMaterials[1] = _runnerCustomization.shortsData[currentShorts].itemMaterial;
			allMaterials[2] = _runnerCustomization.skinColorData[currentSkin].itemMaterial;
			girlTshirtShorts.GetComponent<Renderer>().materials = allMaterials;
		}

		// Shorts 8 is one of the conditions for accessories[2], so the check follows every shorts
		// change.
		ToggleAmazonArmor();
	}
	
	/// <summary>
	/// Shorts first, then top: PutOnShorts forces the T-shirt mesh and falls back to the profile's
	/// T-shirt, so the top worn before is put back afterwards and a lycra top stays on.
	/// </summary>
	void PutOnShortsThenTop()
	{
		int top = currentTop;
		PutOnShorts( currentShorts );
		PutOnTop( top );
	}
	
	/// <summary>
	/// Head material goes to the gender's eyelid mesh and the shared head mesh; the body is then
	/// re-dressed so the skin slot of the top mesh picks up the new skin.
	/// </summary>
	public void SetSkin( int id )
	{
		currentSkin = id;
		
		if (currentGender == 1)
		{
			eyelidsBoyGO.GetComponent<Renderer>().material = _runnerCustomization.boyHeadData[currentSkin].itemMaterial;
			gymHeadGO.GetComponent<Renderer>().material = _runnerCustomization.boyHeadData[currentSkin].itemMaterial;
			
			// Runs after the head change; the lycra mesh, if the top is lycra, gets the new skin
			// through PutOnTop inside this call.
			PutOnShortsThenTop(); //need to reset shorts and tops
		}
		else if (currentGender == 2)
		{
			eyelidsGirlGO.GetComponent<Renderer>().material = _runnerCustomization.girlHeadData[currentSkin].itemMaterial;
			gymHeadGO.GetComponent<Renderer>().material = _runnerCustomization.girlHeadData[currentSkin].itemMaterial;
			
			PutOnShortsThenTop();
		}
	}
	
	/// <summary>
	/// 1-based: id 1 uses hairColorData[0]. All hair meshes of both genders, both eyebrow meshes
	/// and both hat-hair meshes take the colour, so a later style or gender switch needs no
	/// recolouring.
	/// </summary>
	public void SetHairCol( int id )
	{
		currentHairCol = id;
		
		for( int i = 0; i < boyHairGO.Length; ++i )
			boyHairGO[i].GetComponent<Renderer>().material = _runnerCustomization.hairColorData[currentHairCol-1].itemMaterial;
		
		for( int i = 0; i < girlHairGO.Length; ++i )
			girlHairGO[i].GetComponent<Renderer>().material = _runnerCustomization.hairColorData[currentHairCol-1].itemMaterial;
		
		gymBoyEyebrowsGO.GetComponent<Renderer>().material = _runnerCustomization.hairColorData[currentHairCol-1].itemMaterial;
		gymGirlEyebrowsGO.GetComponent<Renderer>().material = _runnerCustomization.hairColorData[currentHairCol-1].itemMaterial;
		
		hatHair[0].GetComponent<Renderer>().material = _runnerCustomization.hairColorData[currentHairCol-1].itemMaterial;
		hatHair[1].GetComponent<Renderer>().material = _runnerCustomization.hairColorData[currentHairCol-1].itemMaterial;
	}
	
	/// <summary>
	/// 1-based like hair colour; eyesGO needs at least two entries, both set to the same material.
	/// </summary>
	public void SetEyeCol( int id )
	{
		currentEyeCol = id;
		
		eyesGO[0].GetComponent<Renderer>().material = _runnerCustomization.eyeColorData[currentEyeCol-1].itemMaterial;
		eyesGO[1].GetComponent<Renderer>().material = _runnerCustomization.eyeColorData[currentEyeCol-1].itemMaterial;
	}
	
	/// <summary>
	/// Only the current gender's shoe mesh is repainted; the other keeps its old material until a
	/// gender switch calls this again.
	/// </summary>
	public void PutOnShoes( int id )
	{
		currentShoes= id;
		
		if (currentGender == 1)
		{
			boyShoes.GetComponent<Renderer>().material = _runnerCustomization.shoesData[currentShoes].itemMaterial;
		}
		else if (currentGender == 2)
		{
			girlShoes.GetComponent<Renderer>().material = _runnerCustomization.shoesData[currentShoes].itemMaterial;
		}

		ToggleAmazonArmor();
	}
	
	/// <summary>
	/// Same pattern as shoes, without the accessory check, since socks play no part in it.
	/// </summary>
	public void PutOnSocks( int id )
	{
		currentSocks= id;
		
		if (currentGender == 1)
		{
			boySocks.GetComponent<Renderer>().material = _runnerCustomization.socksData[currentSocks].itemMaterial;
		}
		else if (currentGender == 2)
		{
			girlSocks.GetComponent<Renderer>().material = _runnerCustomization.socksData[currentSocks].itemMaterial;
		}
	}

    /// <summary>
    /// Both wrists take the same material; visibility is set elsewhere, by the gender and profile
    /// methods.
    /// </summary>
    public void PutOnWristbands(int id)
    {
        currentWristband = id;

        if (currentGender == 1)
        {
            boyWristbandL.GetComponent<Renderer>().material = _runnerCustomization.wristbandData[currentWristband].itemMaterial;
            boyWristbandR.GetComponent<Renderer>().material = _runnerCustomization.wristbandData[currentWristband].itemMaterial;
        }
        else if (currentGender == 2)
        {
            girlWristbandL.GetComponent<Renderer>().material = _runnerCustomization.wristbandData[currentWristband].itemMaterial;
            girlWristbandR.GetComponent<Renderer>().material = _runnerCustomization.wristbandData[currentWristband].itemMaterial;
        }
    }
	
	/// <summary>
	/// Stores the hat, then clears every hat, hat accessory and hair mesh before ApplyHat shows the
	/// new set. argSelectedProfile is handed on to ApplyHair: -1 reads the current player and 0
	/// gives a random hair style.
	/// </summary>
	public void PutOnHat(int id, int argSelectedProfile = -1)
	{
		currentHat = id;
		
		DisableHats();
		DisableAllHairStyles();
		ApplyHat(currentHat, argSelectedProfile);
	}
	
	/// <summary>
	/// For each hat id, chooses which hats entry to show, which hair to show under it and which
	/// accessory goes with it. ApplyHair(true) shows a full hair style, ApplyHair(false) the
	/// gender's hat-hair mesh. Ids 4 to 9 and 16 call neither, so no hair mesh is active with them.
	/// </summary>
	private void ApplyHat(int argCurrentHatId, int argSelectedProfile = -1)
	{
		switch( argCurrentHatId )
		{
			// Hat 0 shows only the hair style, with no hat mesh.
			case 0: ApplyHair( true, argSelectedProfile );
					break;
				
			case 1:	
					ApplyHair( false, argSelectedProfile );
					hats[1].SetActive(true);	
					break;
				
			case 2:	ApplyHair( true, argSelectedProfile ); 
					hats[2].SetActive(true);
				
					// The accessory for hat 2 stays hidden on the profile screen.
					if( isProfile == false )
						accessories[3].SetActive(true);
				
					break;
				
			case 3:
					ApplyHair( false, argSelectedProfile );
					hats[3].SetActive(true);
					// Hat 3 is one of the conditions for accessories[2], so the check is repeated
					// after the hat mesh is shown.
					ToggleAmazonArmor();	
					break;
				
			// Hats 4 to 9 share two mesh pairs: the even ids use hats[4] (gender 1) or hats[5],
			// the odd ids hats[6] or hats[7]. Slot 0 takes the hair colour, so currentHairCol must
			// already be set; the hat colour comes from hatsData by hat id.
			case 4:	
					Material[] allMaterials;
					
					// Any gender other than 1 takes the second mesh.
					if (currentGender == 1)
					{
						allMaterials = hats[4].GetComponent<Renderer>().materials;
						allMaterials[0] = _runnerCustomization.hairColorData[currentHairCol-1].itemMaterial;
						allMaterials[1] = _runnerCustomization.hatsData[argCurrentHatId].itemMaterial;
						hats[4].GetComponent<Renderer>().materials = allMaterials;
						hats[4].SetActive(true);
					}
					else
					{
						allMaterials = hats[5].GetComponent<Renderer>().materials;
						allMaterials[0] = _runnerCustomization.hairColorData[currentHairCol-1].itemMaterial;
						// The second-gender meshes have three slots; the middle one takes the
						// current wristband material.
						allMaterials[1] = _runnerCustomization.wristbandData[currentWristband].itemMaterial;
						allMaterials[2] = _runnerCustomization.hatsData[argCurrentHatId].itemMaterial;
						hats[5].GetComponent<Renderer>().materials = allMaterials;
						hats[5].SetActive(true);
					}
					break;
				
			case 5:
					if (currentGender == 1)
					{
						allMaterials = hats[6].GetComponent<Renderer>().materials;
						allMaterials[0] = _runnerCustomization.hairColorData[currentHairCol-1].itemMaterial;
						allMaterials[1] = _runnerCustomization.hatsData[argCurrentHatId].itemMaterial;
						hats[6].GetComponent<Renderer>().materials = allMaterials;
						hats[6].SetActive(true);
					}
					else
					{
						allMaterials = hats[7].GetComponent<Renderer>().materials;
						allMaterials[0] = _runnerCustomization.hairColorData[currentHairCol-1].itemMaterial;
						allMaterials[1] = _runnerCustomization.wristbandData[currentWristband].itemMaterial;
						allMaterials[2] = _runnerCustomization.hatsData[argCurrentHatId].itemMaterial;
						hats[7].GetComponent<Renderer>().materials = allMaterials;
						hats[7].SetActive(true);
					}
					break;
				
			case 6:
					if (currentGender == 1)
					{
						allMaterials = hats[4].GetComponent<Renderer>().materials;
						allMaterials[0] = _runnerCustomization.hairColorData[currentHairCol-1].itemMaterial;
						allMaterials[1] = _runnerCustomization.hatsData[argCurrentHatId].itemMaterial;
						hats[4].GetComponent<Renderer>().materials = allMaterials;
						hats[4].SetActive(true);
					}
					else
					{
						allMaterials = hats[5].GetComponent<Renderer>().materials;
						allMaterials[0] = _runnerCustomization.hairColorData[currentHairCol-1].itemMaterial;
						allMaterials[1] = _runnerCustomization.wristbandData[currentWristband].itemMaterial;
						allMaterials[2] = _runnerCustomization.hatsData[argCurrentHatId].itemMaterial;
						hats[5].GetComponent<Renderer>().materials = allMaterials;
						hats[5].SetActive(true);
					}
			break;
				
			case 7:
					if (currentGender == 1)
					{
						allMaterials = hats[6].GetComponent<Renderer>().materials;
						allMaterials[0] = _runnerCustomization.hairColorData[currentHairCol-1].itemMaterial;
						allMaterials[1] = _runnerCustomization.hatsData[argCurrentHatId].itemMaterial;
						hats[6].GetComponent<Renderer>().materials = allMaterials;
						hats[6].SetActive(true);
					}
					else
					{
						allMaterials = hats[7].GetComponent<Renderer>().materials;
						allMaterials[0] = _runnerCustomization.hairColorData[currentHairCol-1].itemMaterial;
						allMaterials[1] = _runnerCustomization.wristbandData[currentWristband].itemMaterial;
						allMaterials[2] = _runnerCustomization.hatsData[argCurrentHatId].itemMaterial;
						hats[7].GetComponent<Renderer>().materials = allMaterials;
						hats[7].SetActive(true);
					}
			break;
				
			case 8:
					if (currentGender == 1)
					{
						allMaterials = hats[4].GetComponent<Renderer>().materials;
						allMaterials[0] = _runnerCustomization.hairColorData[currentHairCol-1].itemMaterial;
						allMaterials[1] = _runnerCustomization.hatsData[argCurrentHatId].itemMaterial;
						hats[4].GetComponent<Renderer>().materials = allMaterials;
						hats[4].SetActive(true);
					}
					else
					{
						allMaterials = hats[5].GetComponent<Renderer>().materials;
						allMaterials[0] = _runnerCustomization.hairColorData[currentHairCol-1].itemMaterial;
						allMaterials[1] = _runnerCustomization.wristbandData[currentWristband].itemMaterial;
						allMaterials[2] = _runnerCustomization.hatsData[argCurrentHatId].itemMaterial;
						hats[5].GetComponent<Renderer>().materials = allMaterials;
						hats[5].SetActive(true);
					}
			break;
				
			case 9:
					if (currentGender == 1)
					{
						allMaterials = hats[6].GetComponent<Renderer>().materials;
						allMaterials[0] = _runnerCustomization.hairColorData[currentHairCol-1].itemMaterial;
						allMaterials[1] = _runnerCustomization.hatsData[argCurrentHatId].itemMaterial;
						hats[6].GetComponent<Renderer>().materials = allMaterials;
						hats[6].SetActive(true);
					}
					else
					{
						allMaterials = hats[7].GetComponent<Renderer>().materials;
						allMaterials[0] = _runnerCustomization.hairColorData[currentHairCol-1].itemMaterial;
						allMaterials[1] = _runnerCustomization.wristbandData[currentWristband].itemMaterial;
						allMaterials[2] = _runnerCustomization.hatsData[argCurrentHatId].itemMaterial;
						hats[7].GetComponent<Renderer>().materials = allMaterials;
						hats[7].SetActive(true);
					}
					break;
				
			case 10: 
					ApplyHair( false, argSelectedProfile );
					hats[8].SetActive(true);
					break;
				
			// Hats 11 and 12 use the same mesh, hats[9], and differ only in the hatsData material
			// put into slot 0.
			case 11:
					ApplyHair( false, argSelectedProfile );
					allMaterials = hats[9].GetComponent<Renderer>().materials;
					allMaterials[0] = _runnerCustomization.hatsData[argCurrentHatId].itemMaterial;
					hats[9].GetComponent<Renderer>().materials = allMaterials;
					hats[9].SetActive(true);
					break;
				
			case 12:
					ApplyHair( false, argSelectedProfile );
					allMaterials = hats[9].GetComponent<Renderer>().materials;
					allMaterials[0] = _runnerCustomization.hatsData[argCurrentHatId].itemMaterial;
					hats[9].GetComponent<Renderer>().materials = allMaterials;
					hats[9].SetActive(true);
			break;
				
			case 13: 
					ApplyHair( false, argSelectedProfile );
					// Hat 13 maps to hats[21], not to the entry that follows hats[20].
					hats[21].SetActive(true);
					break;
				
			// Hats 14 and 15 hide both eyebrow meshes; DisableHats shows them again on the next
			// hat change.
			case 14: 
					ApplyHair( true, argSelectedProfile ); 
					gymBoyEyebrowsGO.SetActive(false);
					gymGirlEyebrowsGO.SetActive(false);
					hats[10].SetActive(true);
					break;
				
			case 15: 
					ApplyHair( true, argSelectedProfile ); 
					gymBoyEyebrowsGO.SetActive(false);
					gymGirlEyebrowsGO.SetActive(false);
					hats[11].SetActive(true);
					break;
				
			// Hat 16 shows no hair mesh at all, and its accessory is hidden on the profile screen.
			case 16: 
					hats[12].SetActive(true); 
					
					if( isProfile == false )
						accessories[5].SetActive(true);
					break;
				
			case 17:
					ApplyHair( false, argSelectedProfile );
					hats[13].SetActive(true);	
					break;
				
			case 18: 
					// Hats 18 and 19 share hats[14], with only the material differing.
					ApplyHair( false, argSelectedProfile );
					allMaterials = hats[14].GetComponent<Renderer>().materials;
					allMaterials[0] = _runnerCustomization.hatsData[argCurrentHatId].itemMaterial;
					hats[14].GetComponent<Renderer>().materials = allMaterials;
					hats[14].SetActive(true);
					break;
				
			case 19: 
					ApplyHair( false, argSelectedProfile );
					allMaterials = hats[14].GetComponent<Renderer>().materials;
					allMaterials[0] = _runnerCustomization.hatsData[argCurrentHatId].itemMaterial;
					hats[14].GetComponent<Renderer>().materials = allMaterials;
					hats[14].SetActive(true);
					break;
				
			case 20: 
					ApplyHair( false, argSelectedProfile );
					hats[15].SetActive(true); 
					break;
				
			case 21: 
					ApplyHair( false, argSelectedProfile );
					hats[16].SetActive(true); 
					break;
				
			case 22: 
					ApplyHair( false, argSelectedProfile );
					hats[17].SetActive(true); 
					break;
				
			case 23: 	
					ApplyHair( false, argSelectedProfile );
					hats[18].SetActive(true);
					break;
				
			case 24: 
					ApplyHair( false, argSelectedProfile );
					hats[19].SetActive(true); 
					break;
				
			case 25: 
					ApplyHair( true, argSelectedProfile );
					hats[20].SetActive(true); 
					break;

			// From here the accessories are shown even on the profile screen, unlike hats 2 and
			// 16.
			case 26: ApplyHair( true, argSelectedProfile );
					hats[22].SetActive(true);
					accessories[7].SetActive(true);
			break;
				
			case 27: 
					ApplyHair( false, argSelectedProfile );
					hats[23].SetActive(true);
					accessories[8].SetActive(true);
					break;
				
			case 28: 
					ApplyHair( false, argSelectedProfile );
					hats[24].SetActive(true);
					accessories[9].SetActive(true);
					break;
		}
	}
	
	/// <summary>
	/// With argUseActiveHair the full hair style is shown and both hat-hair meshes are hidden;
	/// otherwise only the hat-hair mesh for currentGender is shown. Profile 0 gives a random style
	/// from all styles of the gender, and any other profile its stored 1-based style.
	/// currentHairStyle is not read or written here.
	/// </summary>
	private void ApplyHair(bool argUseActiveHair, int argSelectedProfile)
	{
		if( argUseActiveHair )
		{
			if (argSelectedProfile == -1)
			{
				argSelectedProfile = PlayerProfiles.GetCurrentPlayer();
			}
			
			// For profile 0 this value is set to 1 but not used, since that branch picks a random
			// style.
			int hairStyleId = argSelectedProfile == 0 ? 1 : PlayerProfiles.GetHairStyleId(argSelectedProfile);
			
			if (currentGender == 1)
			{
				if (argSelectedProfile == 0)
				{
					// Random.Range with int bounds excludes the upper bound, so the index is 0 to
					// Length - 1.
					boyHairGO[Random.Range(0, boyHairGO.Length)].SetActive(true);
				}
				else
				{
					boyHairGO[hairStyleId - 1].SetActive(true);
				}
			}
			else if (currentGender == 2)
			{
				if (argSelectedProfile == 0)
				{
					girlHairGO[Random.Range(0, girlHairGO.Length)].SetActive(true);
				}
				else
				{
					girlHairGO[hairStyleId - 1].SetActive(true);
				}
			}

			hatHair[0].SetActive(false);
			hatHair[1].SetActive(false);
		}
		else
		{
			// Gender 1 shows hatHair[0] and gender 2 hatHair[1].
			hatHair[currentGender - 1].SetActive(true);
		}
	}

	/// <summary>
	/// Hides clothing, shoes and socks for both genders; head, hair, hats and wristbands keep their
	/// state.
	/// </summary>
	public void HideBody()
	{
		boyTshirtShorts.SetActive(false);
		boyLycra.SetActive(false);
		girlTshirtShorts.SetActive(false);
		girlLycra.SetActive(false);
        boyShoes.SetActive(false);
        boySocks.SetActive(false);
        girlShoes.SetActive(false);
        girlSocks.SetActive(false);
	}
	
	/// <summary>
	/// The parameter hides the field with the same name. It is copied into the field first, so the
	/// branch here and the PutOn calls below use the same gender.
	/// </summary>
	public void ActiveGender( int currentGender )
	{
		this.currentGender = currentGender;
		// All hair is hidden first, and the gender branch then shows one random style;
		// currentHairStyle is left unchanged.
		for( int i = 0; i < boyHairGO.Length; ++i ) boyHairGO[i].SetActive(false);
		for( int i = 0; i < girlHairGO.Length; ++i ) girlHairGO[i].SetActive(false);
		
		if (currentGender == 1)
		{
			boyTshirtShorts.SetActive(true);
			boyLycra.SetActive(false);
			girlTshirtShorts.SetActive(false);
			girlLycra.SetActive(false);
			eyelidsBoyGO.SetActive(true);
			eyelidsGirlGO.SetActive(false);
			gymBoyEyebrowsGO.SetActive(true);
			gymGirlEyebrowsGO.SetActive(false);
			boyHairGO[Random.Range(0, boyHairGO.Length)].SetActive(true);
			boyShoes.SetActive(true);
			boySocks.SetActive(true);
			girlShoes.SetActive(false);
			girlSocks.SetActive(false);

            // Wristbands stay hidden on the profile screen; otherwise only the chosen gender's
            // pair is shown.
            if (isProfile)
            {
                boyWristbandL.SetActive(false);
                boyWristbandR.SetActive(false);
                girlWristbandL.SetActive(false);
                girlWristbandR.SetActive(false);
            }
            else
            {
                boyWristbandL.SetActive(true);
                boyWristbandR.SetActive(true);
                girlWristbandL.SetActive(false);
                girlWristbandR.SetActive(false);
            }

			// The top mesh shown above is re-dressed with the stored shorts and top, after which
			// shoes and socks get their materials. Wristband materials and skin are not reapplied
			// here.
			PutOnShortsThenTop();
			PutOnShoes( currentShoes );
			PutOnSocks( currentSocks );
		}
		else if (currentGender == 2)
		{
			boyTshirtShorts.SetActive(false);
			boyLycra.SetActive(false);
			girlTshirtShorts.SetActive(true);
			girlLycra.SetActive(false);
			eyelidsBoyGO.SetActive(false);
			eyelidsGirlGO.SetActive(true);
			gymBoyEyebrowsGO.SetActive(false);
			gymGirlEyebrowsGO.SetActive(true);
			girlHairGO[Random.Range(0, girlHairGO.Length)].SetActive(true);
			boyShoes.SetActive(false);
			boySocks.SetActive(false);
			girlShoes.SetActive(true);
			girlSocks.SetActive(true);

            if (isProfile)
            {
                boyWristbandL.SetActive(false);
                boyWristbandR.SetActive(false);
                girlWristbandL.SetActive(false);
                girlWristbandR.SetActive(false);
            }
            else
            {
                boyWristbandL.SetActive(false);
                boyWristbandR.SetActive(false);
                girlWristbandL.SetActive(true);
                girlWristbandR.SetActive(true);
            }

			PutOnShortsThenTop();
			PutOnShoes( currentShoes );
			PutOnSocks( currentSocks );
		}
	}
	
	/// <summary>
	/// Does nothing when the id equals the current gender. Unlike ActiveGender, it hides all
	/// clothing, shoes and wristbands on the profile screen, and off it also reapplies the
	/// wristband materials.
	/// </summary>
	public void SetGender(int id)
	{
		if (currentGender != id)
		{
			currentGender = id;
			for( int i = 0; i < boyHairGO.Length; ++i ) boyHairGO[i].SetActive(false);
			for( int i = 0; i < girlHairGO.Length; ++i ) girlHairGO[i].SetActive(false);
			
			if (currentGender == 1)
			{
				eyelidsBoyGO.SetActive(true);
				eyelidsGirlGO.SetActive(false);
				gymBoyEyebrowsGO.SetActive(true);
				gymGirlEyebrowsGO.SetActive(false);
				// The hair style shown is random; currentHairStyle keeps its old value.
				boyHairGO[Random.Range(0, boyHairGO.Length)].SetActive(true);
				
				// hide everything when on character select
				if( isProfile )
				{
                    boyWristbandL.SetActive(false);
                    boyWristbandR.SetActive(false);
                    girlWristbandL.SetActive(false);
                    girlWristbandR.SetActive(false);
					boyTshirtShorts.SetActive(false);
					boyLycra.SetActive(false);
					girlTshirtShorts.SetActive(false);
					girlLycra.SetActive(false);
					boyShoes.SetActive(false);
					boySocks.SetActive(false);
					girlShoes.SetActive(false);
					girlSocks.SetActive(false);
				}
				else
				{
                    boyWristbandL.SetActive(true);
                    boyWristbandR.SetActive(true);
                    girlWristbandL.SetActive(false);
                    girlWristbandR.SetActive(false);
					boyTshirtShorts.SetActive(true);
					boyLycra.SetActive(false);
					girlTshirtShorts.SetActive(false);
					girlLycra.SetActive(false);
					boyShoes.SetActive(true);
					boySocks.SetActive(true);
					girlShoes.SetActive(false);
					girlSocks.SetActive(false);
					// Runs after the meshes are switched, so materials go to the new gender's
					// meshes.
					PutOnShortsThenTop();
					PutOnShoes( currentShoes );
					PutOnSocks( currentSocks );
                    PutOnWristbands(currentWristband);
				}
			}
			else if (currentGender == 2)
			{
				eyelidsBoyGO.SetActive(false);
				eyelidsGirlGO.SetActive(true);
				gymBoyEyebrowsGO.SetActive(false);
				gymGirlEyebrowsGO.SetActive(true);
				girlHairGO[Random.Range(0, girlHairGO.Length)].SetActive(true);
				
				// hide everything when on character select
				if( isProfile )
				{
                    boyWristbandL.SetActive(false);
                    boyWristbandR.SetActive(false);
                    girlWristbandL.SetActive(false);
                    girlWristbandR.SetActive(false);
					boyTshirtShorts.SetActive(false);
					boyLycra.SetActive(false);
					girlTshirtShorts.SetActive(false);
					girlLycra.SetActive(false);
					boyShoes.SetActive(false);
					boySocks.SetActive(false);
					girlShoes.SetActive(false);
					girlSocks.SetActive(false);
				}
				else
				{
                    boyWristbandL.SetActive(false);
                    boyWristbandR.SetActive(false);
                    girlWristbandL.SetActive(true);
                    girlWristbandR.SetActive(true);
					boyTshirtShorts.SetActive(false);
					boyLycra.SetActive(false);
					girlTshirtShorts.SetActive(true);
					girlLycra.SetActive(false);
					boyShoes.SetActive(false);
					boySocks.SetActive(false);
					girlShoes.SetActive(true);
					girlSocks.SetActive(true);
					PutOnShortsThenTop();
					PutOnShoes( currentShoes );
					PutOnSocks( currentSocks );
                    PutOnWristbands(currentWristband);
				}
			}

			// The new gender's eyelids and the shared head mesh get the head material for the
			// stored skin, from boyHeadData or girlHeadData.
			SetSkin( currentSkin ); //reset boy/ girl eyelids
		}
	}
	
	/// <summary>
	/// Computes the T-shirt and lycra boundary from the tops data before any top is compared with
	/// it.
	/// </summary>
	void Start() 
	{
		CalculateLastShirtIndex();
	}
	
	/// <summary>
	/// Values 0 to 13 return a fixed name; any other value returns the error text.
	/// </summary>
	public static string GetPremadeCharacterName( int argCharacterValue )
	{
		string _name = "INCORRECT CHAR_INDEX";
		switch( argCharacterValue )
		{
			case 0:
				_name = "NICK";
				break;
			case 1:
				_name = "PHILIP";
				break;
			case 2:
				_name = "STEVEN";
				break;
			case 3:
				_name = "OLI";
				break;
			case 4:
				_name = "ROBERTO";
				break;
			case 5:
				_name = "VALERIE";
				break;
			case 6:
				_name = "TAMMY";
				break;
			case 7:
				_name = "SUNITA";
				break;
			case 8:
				_name = "JILL";
				break;
			case 9:
				_name = "CARLOS";
				break;
			case 10:
				_name = "PAULO";
				break;
			case 11:
				_name = "DAN";
				break;
			case 12:
				_name = "CINDY";
				break;
			case 13:
				_name = "RACHEL";
				break;
		}
		return _name;
	}
	
	/// <summary>
	/// Fills local defaults, overwrites them by character value and, when argIsTrackAndField is
	/// set, with the second outfit, then applies everything and returns the name. A value outside 0
	/// to 13 keeps every default: gender 1, all items 1, no hat.
	/// </summary>
	public string DressUpPremadeCharacter( int argCharacterValue, bool argIsTrackAndField = false )
	{
		// Recomputed here so the boundary is set even when this runs before Start.
		CalculateLastShirtIndex();
		autoDressup = argCharacterValue;
		characterName = GetPremadeCharacterName( argCharacterValue );
		
		// Local values only: top, shorts, skin, shoes, socks and wristband are written straight to
		// the materials, so the matching current fields keep their old values.
		int gender = 1;
		int skin = 1;
		int eyeColour = 1;
		int hairColour = 1;
		int hairStyle = 1;
		int top = 1;
		int shorts = 1;
		int socks = 1;
		int shoes = 1;
		int wristband = 1;
		
		int hat = 0; //value of 0 means dont dress up hat
		
		switch( argCharacterValue )
		{
			case 0: //Boy Nick
				gender = 1;
				skin = 1;
				eyeColour = 1;
				hairColour = 2;
				hat = 10;
				// Each character has two outfits; the second one uses low item ids and sometimes
				// socks and wristband 0.
				if( !argIsTrackAndField )
				{
					top = 23;
					shorts = 18;
					socks = 1;
					shoes = 10;
				}
				else
				{
					top = 1;
					shorts = 1;
					socks = 0;
					shoes = 1;
					wristband = 0;
				}
				break;
			case 1: //Boy Philip
				gender = 1;
				skin = 1;
				eyeColour = 1;
				hairColour = 2;
				hairStyle = 3;
				if( !argIsTrackAndField )
				{
					top = 11;
					shorts = 10;
					socks = 5;
					shoes = 9;
				}
				else
				{
					top = 6;
					shorts = 6;
					socks = 6;
					shoes = 5;
					wristband = 6;
				}
				break;
			case 2: //Boy Steven
				gender = 1;
                skin = 2;
				eyeColour = 2;
				hairColour = 6;
				hairStyle = 1;
				if( !argIsTrackAndField )
				{
					top = 2;
					shorts = 5;
					socks = 1;
					shoes = 9;
				}
				else
				{
					top = 1;
					shorts = 1;
					socks = 0;
					shoes = 1;
					wristband = 0;
				}
				break;
			case 3: //Boy Oli
				gender = 1;
				skin = 3;
				eyeColour = 5;
				hairColour = 6;
				hairStyle = 1;
				if( !argIsTrackAndField )
				{
					// All premade tops go on the T-shirt mesh; 33 equals the default
					// LAST_TSHIRT_INDEX.
					top = 33;
					shorts = 7;
					socks = 1;
					shoes = 5;
				}
				else
				{
					top = 1;
					shorts = 1;
					socks = 0;
					shoes = 1;
					wristband = 0;
				}
				break;
			case 4: //Boy Roberto
				gender = 1;
				skin = 2;
				eyeColour = 5;
				hairColour = 3;
				hat = 5;
				if( !argIsTrackAndField )
				{
					top = 14;
					shorts = 7;
					socks = 1;
					shoes = 10;
				}
				else
				{
					top = 3;
					shorts = 3;
					socks = 3;
					shoes = 2;
					wristband = 3;
				}
				break;
			case 5: //Girl Valerie
				gender = 2;
				skin = 3;
				eyeColour = 4;
				hairColour = 7;
				hairStyle = 4;
				if( !argIsTrackAndField )
				{
					top = 19;
					shorts = 4;
					socks = 2;
					shoes = 10;
				}
				else
				{
					top = 6;
					shorts = 6;
					socks = 6;
					shoes = 5;
					wristband = 6;
				}
				break;
			case 6: //Girl Tammy
				gender = 2;
				skin = 3;
				eyeColour = 7;
				hairColour = 5;
				hairStyle = 1;
				hat = 14;
				if( !argIsTrackAndField )
				{
					top = 19;
					shorts = 17;
					socks = 2;
					shoes = 11;
				}
				else
				{
					top = 4;
					shorts = 4;
					socks = 4;
					shoes = 3;
					wristband = 4;
				}
				break;
			case 7: //Girl Sunita
				gender = 2;
				skin = 3;
				eyeColour = 2;
				hairColour = 6;
				hairStyle = 4;
				if( !argIsTrackAndField )
				{
					top = 15;
					shorts = 5;
					socks = 5;
					shoes = 4;
				}
				else
				{
					top = 2;
					shorts = 2;
					socks = 1;
					shoes = 10;
					wristband = 1;
				}
				break;
			case 8: //Girl Jill
				gender = 2;
				skin = 2;
				eyeColour = 1;
				hairColour = 4;
				hairStyle = 1;
				hat = 7;
				if( !argIsTrackAndField )
				{
					top = 4;
					shorts = 4;
					socks = 1;
					shoes = 3;
				}
				else
				{
					top = 4;
					shorts = 4;
					socks = 4;
					shoes = 3;
					wristband = 4;
				}
				break;
			case 9:
				gender = 1;
				skin = 2;
				eyeColour = 2;
				hairColour = 6;
				hairStyle = 1;
				if( !argIsTrackAndField )
				{
					top = 26;
					shorts = 18;
					socks = 2;
					shoes = 10;
				}
				else
				{
					top = 5;
					shorts = 5;
					socks = 5;
					shoes = 4;
					wristband = 5;
				}
				break;
			case 10:
				gender = 1;
				skin = 2;
				eyeColour = 2;
				hairColour = 6;
				hairStyle = 1;
				hat = 5;
				if( !argIsTrackAndField )
				{
					top = 8;
					shorts = 12;
					socks = 6;
					shoes = 4;
				}
				else
				{
					top = 1;
					shorts = 1;
					socks = 0;
					shoes = 1;
					wristband = 0;
				}
				break;
			case 11:
				gender = 1;
				skin = 1;
				eyeColour = 2;
				hairColour = 3;
				hairStyle = 1;
				if( !argIsTrackAndField )
				{
					top = 7;
					shorts = 9;
					socks = 1;
					shoes = 4;
				}
				else
				{
					top = 2;
					shorts = 2;
					socks = 1;
					shoes = 10;
					wristband = 1;
				}
				break;
			case 12:
				gender = 2;
				skin = 1;
				eyeColour = 4;
				hairColour = 3;
				hairStyle = 3;
				if( !argIsTrackAndField )
				{
					top = 18;
					shorts = 12;
					socks = 1;
					shoes = 4;
				}
				else
				{
					top = 3;
					shorts = 3;
					socks = 3;
					shoes = 2;
					wristband = 3;
				}
				break;
			case 13:
				gender = 2;
				skin = 1;
				eyeColour = 2;
				hairColour = 4;
				hairStyle = 1;
				hat = 4;
				if( !argIsTrackAndField )
				{
					top = 5;
					shorts = 3;
					socks = 1;
					shoes = 4;
				}
				else
				{
					top = 3;
					shorts = 3;
					socks = 3;
					shoes = 2;
					wristband = 3;
				}
				break;
		}
		
		// Set before the mesh switch and the branch below, which both read it.
		currentGender = gender;
		// Shows the T-shirt mesh, eyelids, eyebrows, shoes and socks of one gender, and hides all
		// hair so PutOnHairStyle can show the right style.
		AutoDressUpToggleGenderMeshes( currentGender == 1 );
		
		if( currentGender == 1 )
		{
			eyelidsBoyGO.GetComponent<Renderer>().material = _runnerCustomization.boyHeadData[skin].itemMaterial;
			gymHeadGO.GetComponent<Renderer>().material = _runnerCustomization.boyHeadData[skin].itemMaterial;

			// Same T-shirt slot order as PutOnTop: top, shorts, skin.
			Material[] allMaterials = boyTshirtShorts.GetComponent<Renderer>().materials;
			allMaterials[0] = _runnerCustomization.topsData[top].itemMaterial;
			allMaterials[1] = _runnerCustomization.shortsData[shorts].itemMaterial;
			allMaterials[2] = _runnerCustomization.skinColorData[skin].itemMaterial;
			boyTshirtShorts.GetComponent<Renderer>().materials = allMaterials;
			
			boyShoes.GetComponent<Renderer>().material = _runnerCustomization.shoesData[shoes].itemMaterial;
			boySocks.GetComponent<Renderer>().material = _runnerCustomization.socksData[socks].itemMaterial;

			boyWristbandL.GetComponent<Renderer>().material = _runnerCustomization.wristbandData[wristband].itemMaterial;
			boyWristbandR.GetComponent<Renderer>().material = _runnerCustomization.wristbandData[wristband].itemMaterial;
		}
		else if( currentGender == 2 )
		{
			eyelidsGirlGO.GetComponent<Renderer>().material = _runnerCustomization.girlHeadData[skin].itemMaterial;
			gymHeadGO.GetComponent<Renderer>().material = _runnerCustomization.girlHeadData[skin].itemMaterial;
		
			Material[] allMaterials = girlTshirtShorts.GetComponent<Renderer>().materials;
			allMaterials[0] = _runnerCustomization.topsData[top].itemMaterial;
			allMaterials[1] = _runnerCustomization.shortsData[shorts].itemMaterial;
			allMaterials[2] = _runnerCustomization.skinColorData[skin].itemMaterial;
			girlTshirtShorts.GetComponent<Renderer>().materials = allMaterials;

			girlShoes.GetComponent<Renderer>().material = _runnerCustomization.shoesData[shoes].itemMaterial;
			girlSocks.GetComponent<Renderer>().material = _runnerCustomization.socksData[socks].itemMaterial;

			girlWristbandL.GetComponent<Renderer>().material = _runnerCustomization.wristbandData[wristband].itemMaterial;
			girlWristbandR.GetComponent<Renderer>().material = _runnerCustomization.wristbandData[wristband].itemMaterial;
		}
		
		// Hair colour is set before the style and hat because PutOnHairStyle and hats 4 to 9 read
		// currentHairCol.
		SetEyeCol( eyeColour );
		SetHairCol( hairColour );
		PutOnHairStyle( hairStyle );
		// Profile 0 makes hats that keep the full hair show a random style. Example: a character
		// with hair style 1 and hat 14 first gets style 1 from PutOnHairStyle, then PutOnHat
		// clears it and ApplyHair shows a random girl style under hats[10].
		if( hat != 0 )
			PutOnHat( hat, 0 );
		
		return characterName;
	}
	
	/// <summary>
	/// Hats are left as they are here; PutOnHairStyle turns them off later in
	/// DressUpPremadeCharacter.
	/// </summary>
	private void AutoDressUpToggleGenderMeshes( bool isABoy )
	{
		for( int i = 0; i < boyHairGO.Length; ++i ) boyHairGO[i].SetActive(false);
		for( int i = 0; i < girlHairGO.Length; ++i ) girlHairGO[i].SetActive(false);
			
		boyTshirtShorts.SetActive( isABoy );
		boyLycra.SetActive(false);
		girlTshirtShorts.SetActive( !isABoy );
		girlLycra.SetActive(false);
		eyelidsBoyGO.SetActive( isABoy );
		eyelidsGirlGO.SetActive( !isABoy );
		gymBoyEyebrowsGO.SetActive( isABoy );
		gymGirlEyebrowsGO.SetActive( !isABoy );
		boyShoes.SetActive( isABoy );
		boySocks.SetActive( isABoy );
		girlShoes.SetActive( !isABoy );
		girlSocks.SetActive( !isABoy );

        // Same wristband rule as the gender methods: hidden on the profile screen, otherwise only
        // the chosen gender's pair.
        if (isProfile)
        {
            boyWristbandL.SetActive(false);
            boyWristbandR.SetActive(false);
            girlWristbandL.SetActive(false);
            girlWristbandR.SetActive(false);
        }
        else
        {
            boyWristbandL.SetActive(isABoy);
            boyWristbandR.SetActive(isABoy);
            girlWristbandL.SetActive(!isABoy);
            girlWristbandR.SetActive(!isABoy);
        }
	}
}
