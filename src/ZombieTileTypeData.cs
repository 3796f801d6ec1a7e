/*
 * Every tile set, status or clothing, is reassigned by CreateZombiesOnTiles to a fresh array of
 * ZOMBIES_PER_TILE copies of one code, so any values the scene held in these fields before that
 * call are replaced. Until it runs, the fields hold only what the scene serialized and may be
 * null. Afterwards each status set and its ClothingType partner have the same length, three, so
 * entry i of one lines up with entry i of the other. Fill is the only place the arrays are built.
 */
using UnityEngine;

/// <summary>
/// The zombies each kind of tile gets: per set one ZombieAnimation status code a zombie (the set's
/// length is how many are taken from the pool for such a tile), and for most sets a matching
/// ...ClothingType set of DressUpZombie types.
/// </summary>
public class ZombieTileTypeData : MonoBehaviour {

	// Zombies a tile takes from the pool; about three tiles hold zombies at once, so the pool
	// needs three times this.
	private const int ZOMBIES_PER_TILE = 3;

	// DressUpZombie types
	private const int CLOTHES_PLAIN = 0;
	/// <summary>
	/// Only these two DressUpZombie types are handed out; clothing sets hold these values, never
	/// ZombieAnimation codes.
	/// </summary>
	private const int CLOTHES_UNIFORM = 1;

	/// <summary>
	/// The three z_All sets have no ClothingType partner. AllDormant and AllStatic both receive
	/// STATIC_ZOMBIE, so after CreateZombiesOnTiles their contents are identical.
	/// </summary>
	public int[] z_AllDormant;
	public int[] z_AllStatic;
	public int[] z_AllWalking;

	public int[] zc_Up;
	public int[] zc_UpClothingType;
	public int[] zc_UpLeft;
	public int[] zc_UpLeftClothingType;
	public int[] zc_UpRight;
	public int[] zc_UpRightClothingType;
	public int[] zc_Foggy;
	public int[] zc_FoggyClothingType;
	public int[] zc_FoggyBalance;
	public int[] zc_FoggyBalanceClothingType;
	public int[] zc_Fields;
	public int[] zc_FieldsClothingType;
	public int[] zc_GiantZombie;
	public int[] zc_GiantZombieClothingType;
	public int[] zc_StartForest;
	public int[] zc_StartForestClothingType;
	public int[] zc_Haybales;
	public int[] zc_HaybalesClothingType;
	public int[] zc_CrossroadsGrass;
	public int[] zc_CrossroadsGrassClothingType;
	public int[] zc_FieldHaybaleA;
	public int[] zc_FieldHaybaleAClothingType;
	public int[] zc_SlideJumpGiant;
	public int[] zc_SlideJumpGiantClothingType;
	public int[] zc_FieldPuddles1;
	public int[] zc_FieldPuddles1ClothingType;
	public int[] zc_FieldPuddles2;
	public int[] zc_FieldPuddles2ClothingType;

	public int[] zs_HordeStart;
	public int[] zs_HordeStartClothingType;
	public int[] zs_NormalPowerLines;
	public int[] zs_NormalPowerLinesClothingType;
	public int[] zs_NormalStreetLights;
	public int[] zs_NormalStreetLightsClothingType;
	public int[] zs_LeftPark;
	public int[] zs_LeftParkClothingType;
	public int[] zs_RightPark;
	public int[] zs_RightParkClothingType;
	public int[] zs_TyreDive;
	public int[] zs_TyreDiveClothingType;
	public int[] zs_TyreDive2;
	public int[] zs_TyreDive2ClothingType;
	public int[] zs_Weave;
	public int[] zs_WeaveClothingType;
	public int[] zs_Weave2;
	public int[] zs_Weave2ClothingType;
	public int[] zs_RightPolice;
	public int[] zs_RightPoliceClothingType;
	/// <summary>
	/// There is no zs_RightPolice2 status set beside this one; CreateZombiesOnTiles still fills it
	/// with three CLOTHES_UNIFORM entries.
	/// </summary>
	public int[] zs_RightPolice2ClothingType;
	public int[] zs_LeftPolice;
	public int[] zs_LeftPoliceClothingType;
	public int[] zs_LeftPolice2;
	public int[] zs_LeftPolice2ClothingType;
	public int[] zs_Puddle;
	public int[] zs_PuddleClothingType;
	public int[] zs_Hydrant;
	public int[] zs_HydrantClothingType;
	/// <summary>
	/// There is no zs_Hydrant2 status set beside this one; CreateZombiesOnTiles still fills it with
	/// three CLOTHES_PLAIN entries.
	/// </summary>
	public int[] zs_Hydrant2ClothingType;
	public int[] zs_Hurdle;
	public int[] zs_HurdleClothingType;
	public int[] zs_Hurdle2;
	public int[] zs_Hurdle2ClothingType;
	public int[] zs_TreeLined1;
	public int[] zs_TreeLined1ClothingType;
	public int[] zs_TreeLined2;
	public int[] zs_TreeLined2ClothingType;
	public int[] zs_SlideJumpLeap;
	public int[] zs_SlideJumpLeapClothingType;
	public int[] zs_Sneak;
	public int[] zs_SneakClothingType;

	/// <summary>
	/// Fills every set: the all-dormant and all-static sets stand still, the all-walking set walks;
	/// the sneaking tiles (foggy, sneak, giant zombie, where noise wakes them) get sneaking zombies,
	/// every other tile walking ones, dressed plain, the police tiles in uniform.
	/// </summary>
	public void CreateZombiesOnTiles ()
	{
		// Each call to Fill allocates its own array, so no two fields share storage and editing
		// one set later leaves every other set unchanged.
		z_AllDormant = Fill(ZombieAnimation.STATIC_ZOMBIE);
		z_AllStatic = Fill(ZombieAnimation.STATIC_ZOMBIE);
		z_AllWalking = Fill(ZombieAnimation.WALKING);

		zc_Up = Fill(ZombieAnimation.WALKING);
		zc_UpLeft = Fill(ZombieAnimation.WALKING);
		zc_UpRight = Fill(ZombieAnimation.WALKING);
		zc_Foggy = Fill(ZombieAnimation.SNEAKING);
		// The balance variant of the foggy tile walks, unlike zc_Foggy; SNEAKING goes to exactly
		// three sets: zc_Foggy, zc_GiantZombie and zs_Sneak.
		zc_FoggyBalance = Fill(ZombieAnimation.WALKING);
		zc_Fields = Fill(ZombieAnimation.WALKING);
		zc_GiantZombie = Fill(ZombieAnimation.SNEAKING);
		zc_StartForest = Fill(ZombieAnimation.WALKING);
		zc_Haybales = Fill(ZombieAnimation.WALKING);
		zc_CrossroadsGrass = Fill(ZombieAnimation.WALKING);
		zc_FieldHaybaleA = Fill(ZombieAnimation.WALKING);
		zc_SlideJumpGiant = Fill(ZombieAnimation.WALKING);
		zc_FieldPuddles1 = Fill(ZombieAnimation.WALKING);
		zc_FieldPuddles2 = Fill(ZombieAnimation.WALKING);

		zs_HordeStart = Fill(ZombieAnimation.WALKING);
		zs_NormalPowerLines = Fill(ZombieAnimation.WALKING);
		zs_NormalStreetLights = Fill(ZombieAnimation.WALKING);
		zs_LeftPark = Fill(ZombieAnimation.WALKING);
		zs_RightPark = Fill(ZombieAnimation.WALKING);
		zs_TyreDive = Fill(ZombieAnimation.WALKING);
		zs_TyreDive2 = Fill(ZombieAnimation.WALKING);
		zs_Weave = Fill(ZombieAnimation.WALKING);
		zs_Weave2 = Fill(ZombieAnimation.WALKING);
		zs_RightPolice = Fill(ZombieAnimation.WALKING);
		zs_LeftPolice = Fill(ZombieAnimation.WALKING);
		zs_LeftPolice2 = Fill(ZombieAnimation.WALKING);
		zs_Puddle = Fill(ZombieAnimation.WALKING);
		zs_Hydrant = Fill(ZombieAnimation.WALKING);
		zs_Hurdle = Fill(ZombieAnimation.WALKING);
		zs_Hurdle2 = Fill(ZombieAnimation.WALKING);
		zs_TreeLined1 = Fill(ZombieAnimation.WALKING);
		zs_TreeLined2 = Fill(ZombieAnimation.WALKING);
		zs_SlideJumpLeap = Fill(ZombieAnimation.WALKING);
		zs_Sneak = Fill(ZombieAnimation.SNEAKING);

		// Clothing sets go through the same Fill as the status sets, so they come out the same
		// length as their partners; the order of these assignments has no effect because each one
		// stands alone.
		zc_UpClothingType = Fill(CLOTHES_PLAIN);
		zc_UpLeftClothingType = Fill(CLOTHES_PLAIN);
		zc_UpRightClothingType = Fill(CLOTHES_PLAIN);
		zc_FoggyClothingType = Fill(CLOTHES_PLAIN);
		zc_FoggyBalanceClothingType = Fill(CLOTHES_PLAIN);
		zc_FieldsClothingType = Fill(CLOTHES_PLAIN);
		zc_GiantZombieClothingType = Fill(CLOTHES_PLAIN);
		zc_StartForestClothingType = Fill(CLOTHES_PLAIN);
		zc_HaybalesClothingType = Fill(CLOTHES_PLAIN);
		zc_CrossroadsGrassClothingType = Fill(CLOTHES_PLAIN);
		zc_FieldHaybaleAClothingType = Fill(CLOTHES_PLAIN);
		zc_SlideJumpGiantClothingType = Fill(CLOTHES_PLAIN);
		zc_FieldPuddles1ClothingType = Fill(CLOTHES_PLAIN);
		zc_FieldPuddles2ClothingType = Fill(CLOTHES_PLAIN);

		zs_HordeStartClothingType = Fill(CLOTHES_PLAIN);
		zs_NormalPowerLinesClothingType = Fill(CLOTHES_PLAIN);
		zs_NormalStreetLightsClothingType = Fill(CLOTHES_PLAIN);
		zs_LeftParkClothingType = Fill(CLOTHES_PLAIN);
		zs_RightParkClothingType = Fill(CLOTHES_PLAIN);
		zs_TyreDiveClothingType = Fill(CLOTHES_PLAIN);
		zs_TyreDive2ClothingType = Fill(CLOTHES_PLAIN);
		zs_WeaveClothingType = Fill(CLOTHES_PLAIN);
		zs_Weave2ClothingType = Fill(CLOTHES_PLAIN);
		// The four police clothing sets, right and left, first and second, are the only ones
		// dressed in CLOTHES_UNIFORM; every other clothing set gets CLOTHES_PLAIN.
		zs_RightPoliceClothingType = Fill(CLOTHES_UNIFORM);
		zs_RightPolice2ClothingType = Fill(CLOTHES_UNIFORM);
		zs_LeftPoliceClothingType = Fill(CLOTHES_UNIFORM);
		zs_LeftPolice2ClothingType = Fill(CLOTHES_UNIFORM);
		zs_PuddleClothingType = Fill(CLOTHES_PLAIN);
		zs_HydrantClothingType = Fill(CLOTHES_PLAIN);
		zs_Hydrant2ClothingType = Fill(CLOTHES_PLAIN);
		zs_HurdleClothingType = Fill(CLOTHES_PLAIN);
		zs_Hurdle2ClothingType = Fill(CLOTHES_PLAIN);
		zs_TreeLined1ClothingType = Fill(CLOTHES_PLAIN);
		zs_TreeLined2ClothingType = Fill(CLOTHES_PLAIN);
		zs_SlideJumpLeapClothingType = Fill(CLOTHES_PLAIN);
		zs_SneakClothingType = Fill(CLOTHES_PLAIN);
	}

	/// <summary>
	/// Builds a new array of ZOMBIES_PER_TILE entries, each equal to code; for example
	/// Fill(CLOTHES_UNIFORM) returns {1, 1, 1} and Fill(CLOTHES_PLAIN) returns {0, 0, 0}. Changing
	/// ZOMBIES_PER_TILE resizes every set at once.
	/// </summary>
	int[] Fill (int code)
	{
		int[] set = new int[ZOMBIES_PER_TILE];
		// The loop bound is the array's own length, so it stays in step with ZOMBIES_PER_TILE and
		// no entry is left at its default 0.
		for (int i = 0; i < set.Length; i++)
		{
			set[i] = code;
		}
		return set;
	}
}
