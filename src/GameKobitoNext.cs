/*
 * Builds the next row of green sprites from a prefab along a diagonal. On each turn it decides
 * each sprite's move and reparents the sprite under one of three scene objects (tumble, on, stay),
 * so the sprite moves with that object, then sends the matching turn message. setInitMove puts
 * every sprite back under this object before each turn, trouble turn and game over, so the
 * previous turn's parent does not carry over. The next and middlenext arrays come from
 * MainDataGame at init and are read on every turn.
 */
using UnityEngine;

public class GameKobitoNext : MonoBehaviour {
	
	private const int			KOBITO_ORDER				= 510;
	
	private Vector3[] 			POSITION_KOBITO_NEXT ;
											
	public GameObject			preKobitoGreen;
	
	private GameObject[]		gKobitoGreen;
	private GameObject			gKobitoNextTumble;
	private GameObject			gKobitoNextOn;
	private GameObject			gKobitoNextStay;
	
	private StatusFood[]		next;
	private StatusFood[]		middlenext;
	
	private bool				bMiddle;
	
	private string				ANIME_NAME_START;
	private string				ANIME_NAME_TURN;
	
	private bool				bAnime;
	private float				sTime;
	
	
	private void Awake() {
		
		POSITION_KOBITO_NEXT = new Vector3[] {	new Vector3(0f,0f,0f), 
												new Vector3(-0.19f,-0.34f,0f), 
												new Vector3(-0.38f,-0.68f,0f), 
												new Vector3(-0.57f,-1.02f,0f),
												new Vector3(-0.76f,-1.36f,0f)
		};
		
		// The sprite count comes from FOOD_NEXT, and the position table has five entries, so
		// FOOD_NEXT must be at most five.
		gKobitoGreen = new GameObject[GameConst.FOOD_NEXT];
		
		for(int i=0; i<GameConst.FOOD_NEXT; i++) {
			
			gKobitoGreen[i] = (GameObject)Instantiate(preKobitoGreen);
			gKobitoGreen[i].transform.parent = transform;
			gKobitoGreen[i].transform.localPosition = POSITION_KOBITO_NEXT[i];
			
			// Sorting order rises along the row, so later slots draw on top; slot 4 gets 514.
			gKobitoGreen[i].GetComponent<Renderer>().sortingOrder = KOBITO_ORDER + i;
			
		}
		
		// GameObject.Find searches the whole scene by name and returns only active objects, unlike
		// the transform.Find calls elsewhere.
		gKobitoNextTumble = GameObject.Find("KobitoNextTumble");
		gKobitoNextOn = GameObject.Find("KobitoNextOn");
		gKobitoNextStay = GameObject.Find("KobitoNextStay");

		ANIME_NAME_START = "game_kobito_move_next_start";
		ANIME_NAME_TURN = "game_kobito_move_next_turn";
		
		bAnime = false;
		sTime = 0f;	
		
		bMiddle = false;
		
	}
	
	private void Start() {
	}
	
	private void Update() {
	}
	
	private void init(MainDataGame d) {
		
		next = d.next;
		middlenext = d.middlenext;
		
		for(int i=0; i<GameConst.FOOD_NEXT; i++) {
			
			gKobitoGreen[i].SendMessage("init", d.stage);
			
		}
		
	}
	
	private void start() {
		
		GetComponent<Animation>().Play(ANIME_NAME_START);
		
		for(int i=0; i<GameConst.FOOD_NEXT; i++) {
			
			gKobitoGreen[i].SendMessage("start");
			
		}
		
	}
	
	private void turn(int time) {
		
		setInitMove();
		CommonFunction.turnAnime(GetComponent<Animation>(), ANIME_NAME_TURN);
		
		for(int i=0; i<GameConst.FOOD_NEXT; i++) {
			
			// An empty slot steps on if any filled middle slot names this index as its after
			// target, and stays otherwise. For example, if slot 2 is empty and a filled middlenext
			// entry has after equal to 2, slot 2 gets turnNextOn.
			if(next[i].food == GameConst.FOOD_NONE) {
				
				bMiddle = false;
				
				// The inner loop bound is FOOD_NEXT, so middlenext needs at least that many
				// entries.
				for(int j=0; j<GameConst.FOOD_NEXT; j++) {
			
					if(middlenext[j].food != GameConst.FOOD_NONE && i == middlenext[j].after) {

						bMiddle = true;
						break;
					
					}
					
				}
				
				if(bMiddle) {
					
					gKobitoGreen[i].transform.parent = gKobitoNextOn.transform;
					gKobitoGreen[i].SendMessage("turnNextOn");
					
				}else {
					
					gKobitoGreen[i].transform.parent = gKobitoNextStay.transform;
					gKobitoGreen[i].SendMessage("turnNextStay");
					
				}
				
			}else if(next[i].tumble) {
				
				gKobitoGreen[i].transform.parent = gKobitoNextTumble.transform;
				gKobitoGreen[i].SendMessage("turnNextTumble");
				
			}else {
				
				gKobitoGreen[i].SendMessage("turnNext");
				
			}
			
			// Every sprite gets the sweat update, whichever branch it took.
			gKobitoGreen[i].SendMessage("turnSweat", time);
			
		}
		
	}
	
	private void turnTrable() {
		
		setInitMove();
		
		for(int i=0; i<GameConst.FOOD_NEXT; i++) {
			
			gKobitoGreen[i].SendMessage("turnTrable");
			
		}
		
	}
	
	private void stop() {
		
		// Only the turn clip is saved and paused; the start clip is left running.
		if(GetComponent<Animation>().IsPlaying(ANIME_NAME_TURN)) {
			
			bAnime = true;
			sTime = GetComponent<Animation>()[ANIME_NAME_TURN].time;
			
			GetComponent<Animation>().Stop(ANIME_NAME_TURN);
			
		}
		
		for(int i=0; i<GameConst.FOOD_NEXT; i++) {
			
			gKobitoGreen[i].SendMessage("stop");
			
		}
		
	}
	
	private void restart() {
		
		if(bAnime) {
			
			bAnime = false;
			
			GetComponent<Animation>()[ANIME_NAME_TURN].time = sTime;
			GetComponent<Animation>().Play(ANIME_NAME_TURN);
			
		}
		
		for(int i=0; i<GameConst.FOOD_NEXT; i++) {
			
			gKobitoGreen[i].SendMessage("restart");
			
		}
		
	}
	
	private void over() {
		
		setInitMove();
		
		for(int i=0; i<GameConst.FOOD_NEXT; i++) {
			
			gKobitoGreen[i].SendMessage("over");
			
		}
		
	}
	
	private void end(int e) {
		
		for(int i=0; i<GameConst.FOOD_NEXT; i++) {
			
			gKobitoGreen[i].SendMessage("end", e);
			
		}
		
	}
	
	private void setInitMove() {
		
		for(int i=0; i<GameConst.FOOD_NEXT; i++) {
			
			gKobitoGreen[i].transform.parent = transform;
			
		}
		
	}
	
}
