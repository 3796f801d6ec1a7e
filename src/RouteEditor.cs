/*
 * Runs a tile-based track editor. Clicking a named tile selector through uiCam starts a vertical
 * drag that pans that camera along z between two marker objects, and a press on the straight tile
 * with no drag places a track piece. Placement instantiates the prefab at currentTilePos facing
 * currentDirection, then advances one tile and turns the selectors to the new heading. OnGUI swaps
 * the game camera between two stored poses and can load the world select scene.
 */
using UnityEngine;

public class RouteEditor : MonoBehaviour {

	public Camera uiCam;
	public GameObject gameCamGO;
	public float[] trackPosY;
	public GameObject[] trackLoops;
	public GameObject[] tilesSelect;
	public Vector2  currentTilePos;
	public int currentDirection = 0; // 0=north, 1=east, 2=south, 3=west
	public float trackSizeX;
	public float trackSizeY;
	public int isDragging;
	public GameObject topPointGO;
	public GameObject botPointGO;
	
	public GameObject isoGO;
	public GameObject topGO;
	
	public float startY;
	public float draggingY;
	public float origZ;
	public int tileToPlace;
	public int currentViewpoint = 0;
	// Use this for initialization
	void Start () {
		currentDirection = 1;
		currentTilePos.x = -220;
		// currentTilePos.y becomes world z when tiles are instantiated.
		currentTilePos.y = -85;
		
		SetTilesSelect();
		
		// Drag offsets are measured from this z, which is refreshed on each release.
		origZ = uiCam.transform.position.z;
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetMouseButtonDown(0)) {
            RaycastHit hit;
             // Casts the ray and get the first game object hit
             Ray ray = uiCam.ScreenPointToRay(Input.mousePosition);
             // Only hits within 100 units count. The seven selector names map to tileToPlace 0 to
             // 6, and any other hit leaves the drag state unchanged.
             if( Physics.Raycast(ray, out hit, 100) ) {
                 Debug.Log("You selected the " + hit.transform.name); // ensure you picked right object
				if(hit.transform.name == "Single V Straight"){
					tileToPlace = 0;
					isDragging = 1;
					startY = Input.mousePosition.y;
				}
				if(hit.transform.name == "Single V L") {
					tileToPlace = 1;
					isDragging = 1;
					startY = Input.mousePosition.y;
				}
				if(hit.transform.name == "Single V R") {
					tileToPlace = 2;
					isDragging = 1;
					startY = Input.mousePosition.y;
				}
				if(hit.transform.name == "Large V L") {
					tileToPlace = 3;
					isDragging = 1;
					startY = Input.mousePosition.y;
				}
				if(hit.transform.name == "Large V R") {
					tileToPlace = 4;
					isDragging = 1;
					startY = Input.mousePosition.y;
				}
				if(hit.transform.name == "Large V Zigzag L") {
					tileToPlace = 5;
					isDragging = 1;
					startY = Input.mousePosition.y;
				}
				if(hit.transform.name == "Large V Zigzag R") {
					tileToPlace = 6;
					isDragging = 1;
					startY = Input.mousePosition.y;
				}
				
			
              }
      	}
		
		if(isDragging == 1) {
			draggingY = startY - Input.mousePosition.y;
			
			// Half a world unit per pixel: from origZ 10, moving the pointer down 40 pixels gives
			// draggingY 40 and finalz 30. The new z is applied only if it stays between the bottom
			// and top markers.
			float finalz = draggingY * 0.5f + origZ;
			
			if(finalz <= topPointGO.transform.position.z && finalz >= botPointGO.transform.position.z) {
					uiCam.transform.position = new Vector3(uiCam.transform.position.x, uiCam.transform.position.y, finalz);
			}
		}
		
		// This runs after the drag block in the same frame, so draggingY holds the final offset.
		// Exactly zero means a press with no vertical movement, the only case that places a tile,
		// and then only for the straight piece.
		if(Input.GetMouseButtonUp(0) && isDragging == 1) {
			if(draggingY == 0f && tileToPlace == 0)
				PlaceTrack(tileToPlace, 0);
			isDragging = 0;
			origZ = uiCam.transform.position.z;
		}
		
	}
	
	/// <summary>
	/// Called only with tileId 0, so the advance below is one tile straight ahead. The tile's world
	/// y is fixed at 0 and its yaw is currentDirection times 90 degrees.
	/// </summary>
	void PlaceTrack(int prefabId, int tileId) {
		
		float tileY = 0f;
		AdjustCurrentTilePosition(tileId);
	
        GameObject go = ((GameObject)Instantiate(trackLoops[prefabId], 
										new Vector3(currentTilePos.x, tileY, currentTilePos.y),             
                                        Quaternion.Euler(0, currentDirection * 90,0)));
		AddToCurrentTilePosition(tileId);
		
		SetTilesSelect();
	}
	
	void SetTilesSelect() {
		int i;
		for(i = 0; i < tilesSelect.Length; i ++)
			tilesSelect[i].transform.rotation = Quaternion.Euler(0, currentDirection * 90, 0);
	}
	
	/// <summary>
	/// Headings: 0 adds trackSizeY to y, 1 adds trackSizeX to x, 2 subtracts trackSizeY from y, 3
	/// subtracts trackSizeX from x. Ids 10 and 11 move only when heading east. Left-turn ids 16 and
	/// 18 step sideways and turn counterclockwise; right-turn ids 17 and 19 turn clockwise. For
	/// example, heading 1 with id 16 adds trackSizeY to y and sets heading 0.
	/// </summary>
	void AddToCurrentTilePosition(int tileId) {
		if((tileId == 0 || tileId == 10 || tileId == 11) && currentDirection == 1) {
			print("TRACK_SINGLE_STRAIGHT, TRACK_EAST");
			currentTilePos.x += trackSizeX;
		} else if(tileId == 0 && currentDirection == 3) {
			print("TRACK_SINGLE_STRAIGHT, TRACK_WEST");
			currentTilePos.x -= trackSizeX;
		} else if(tileId == 0 && currentDirection == 0) {
			print("TRACK_SINGLE_STRAIGHT, TRACK_NORTH");
			currentTilePos.y += trackSizeY;
		} else if(tileId == 0 && currentDirection == 2) {
			print("TRACK_SINGLE_STRAIGHT, TRACK_SOUTH");
			currentTilePos.y -= trackSizeY;
		} else if (tileId == 16 || tileId == 18) {
			if(currentDirection == 1) {
				print("TRACK_SINGLE_LEFT, TRACK_EAST");
				currentTilePos.y += trackSizeY;
				currentDirection = 0;
			} else if(currentDirection == 3) {
				print("TRACK_SINGLE_LEFT, TRACK_WEST");
				currentTilePos.y -= trackSizeY;
				currentDirection = 2;
			} else if(currentDirection == 2) {
				print("TRACK_SINGLE_LEFT, TRACK_SOUTH");
				currentTilePos.x += trackSizeX;
				currentDirection = 1;
			} else if(currentDirection == 0) {
				print("TRACK_SINGLE_LEFT, TRACK_NORTH");
				currentTilePos.x -= trackSizeX;
				currentDirection = 3;
			}
		} else if(tileId == 17 || tileId == 19) {
			if(currentDirection == 1) {
				print("TRACK_SINGLE_RIGHT, TRACK_EAST");
				currentTilePos.y -= trackSizeY;
				currentDirection = 2;
			} else if(currentDirection == 3) {
				print("TRACK_SINGLE_RIGHT, TRACK_WEST");
				currentTilePos.y += trackSizeY;
				currentDirection = 0;
			} else if(currentDirection == 0) {
				print("TRACK_SINGLE_RIGHT, TRACK_NORTH");
				currentTilePos.x += trackSizeX;
				currentDirection = 1;
			} else if(currentDirection == 2) {
				print("TRACK_SINGLE_RIGHT, TRACK_SOUTH");
				currentTilePos.x -= trackSizeX;
				currentDirection = 3;
			}
		} 
	}
	
	void AdjustCurrentTilePosition(int tileId) {
	}
	
	/// <summary>
	/// currentViewpoint flips as soon as a button is pressed, so the next GUI pass shows the other
	/// label while LeanTween moves and turns gameCamGO to the chosen pose over 0.25 seconds.
	/// </summary>
	void OnGUI() {
		if(currentViewpoint == 0) {
			if(GUI.Button(new Rect(0, 0, 120, 80), "ISO")) {
				currentViewpoint = 1;
				LeanTween.move(gameCamGO, isoGO.transform.position, 0.25f);
				LeanTween.rotate(gameCamGO, isoGO.transform.eulerAngles, 0.25f);
			}
		} else if(currentViewpoint == 1) {
			if(GUI.Button(new Rect(0, 0, 120, 80), "TOP")) {
				currentViewpoint = 0;
				LeanTween.move(gameCamGO, topGO.transform.position, 0.25f);
				LeanTween.rotate(gameCamGO, topGO.transform.eulerAngles, 0.25f);
			}
		}
		
		if(GUI.Button(new Rect(0, Screen.height - 80, 120, 80), "HOME")) {
			string sceneName = "Select World";
			UnityEngine.SceneManagement.SceneManager.LoadScene(sceneName);
		}
	}
}
