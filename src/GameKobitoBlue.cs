/*
 * Drives one blue sprite with two animation clips, a turn move and a trouble move. It also holds a
 * sweat child, created from a prefab, that receives sweat messages. stop records which clips were
 * playing and their playback times, and restart replays exactly those clips from the saved times.
 * setImageData picks the sprite image by index, and the index range also sets which way the sweat
 * faces.
 */
using UnityEngine;

public class GameKobitoBlue : ImageMonoBehaviour {
	
	private const int			ANIME_TURN					= 0;
	private const int			ANIME_TRABLE				= 1;
	
	private const int			KOBITO_LEFT_START			= 8;
	private const int			KOBITO_LEFT_END				= 13;
	
	private const int			KOBITO_RIGHT_START			= 0;
	private const int			KOBITO_RIGHT_END			= 7;
	
	private const int			KOBITO_FRONT_START			= 14;
	private const int			KOBITO_FRONT_END			= 16;
	
	
	public GameObject			preKobitoSweat;
	
	private GameObject			gKobitoSweat;
	/// <summary>
	/// Clip names are indexed by ANIME_TURN and ANIME_TRABLE; bAnime and sTime are parallel arrays
	/// of the same length that hold each clip's paused state.
	/// </summary>
	private string[]			ANIME_KOBITO;
	private bool[]				bAnime;
	private float[]				sTime;
	
	
	private void Awake() {
		
		base.Awake();
		
		// The sweat object is parented at this sprite's local origin, so it moves with the sprite.
		gKobitoSweat = (GameObject)Instantiate(preKobitoSweat);
		gKobitoSweat.transform.parent = transform;
		gKobitoSweat.transform.localPosition = Vector3.zero;
		
		ANIME_KOBITO = new string[] {	"game_kobito_lost_turn", 
										"game_kobito_trable"
		};
		
		bAnime = new bool[ANIME_KOBITO.Length];
		sTime = new float[ANIME_KOBITO.Length];
		
		for(int i=0; i<ANIME_KOBITO.Length; i++) {
			
			bAnime[i] = false;
			sTime[i] = 0f;
			
		}
		
	}
	
	private void Start() {
	}
	
	private void Update() {
	}
	
	private void init() {
		
		gKobitoSweat.SendMessage("init");
		
	}
	
	private void turn() {
		
		CommonFunction.turnAnime(GetComponent<Animation>(), ANIME_KOBITO[ANIME_TURN]);
		
	}
	
	private void turnSweat(int time) {
		
		gKobitoSweat.SendMessage("turnSweat", time);
		
	}
	
	private void turnTrableClean() {
		
		CommonFunction.turnAnime(GetComponent<Animation>(), ANIME_KOBITO[ANIME_TRABLE]);
		gKobitoSweat.SendMessage("turnTrableSweat");
		
	}
	
	private void stop() {
		
		for(int i=0; i<ANIME_KOBITO.Length; i++) {
			
			// Only clips playing at this moment are recorded; a clip that has already finished is
			// not replayed by restart.
			if(GetComponent<Animation>().IsPlaying(ANIME_KOBITO[i])) {
				
				bAnime[i] = true;
				sTime[i] = GetComponent<Animation>()[ANIME_KOBITO[i]].time;
				
				GetComponent<Animation>().Stop(ANIME_KOBITO[i]);
				
			}
			
		}
		
		gKobitoSweat.SendMessage("stop");
		
	}
	
	private void restart() {
		
		for(int i=0; i<ANIME_KOBITO.Length; i++) {
			
			if(bAnime[i]) {
				
				// The flag is cleared before replaying, so a second restart without a stop in
				// between does nothing.
				bAnime[i] = false;
				
				GetComponent<Animation>()[ANIME_KOBITO[i]].time = sTime[i];
				GetComponent<Animation>().Play(ANIME_KOBITO[i]);
				
			}
			
		}
		
		gKobitoSweat.SendMessage("restart");
		
	}
	
	private void setImageData(int i) {
		
		setImage(i);
		
		// Index ranges map to facing: 8–13 left, 0–7 right, 14–16 front. For example, 10 faces
		// left. Any other index changes the image but leaves the sweat direction as it was.
		if(i >= KOBITO_LEFT_START && i <= KOBITO_LEFT_END) {
			
			int iDirect = GameConst.KOBITO_DIRECT_L;
			gKobitoSweat.SendMessage("setDirect", iDirect);
			
		}else if(i >= KOBITO_RIGHT_START && i <= KOBITO_RIGHT_END) {
			
			gKobitoSweat.SendMessage("setDirect", GameConst.KOBITO_DIRECT_R);
			
		}else if(i >= KOBITO_FRONT_START && i <= KOBITO_FRONT_END) {
			
			gKobitoSweat.SendMessage("setDirect", GameConst.KOBITO_DIRECT_F);
			
		}
		
	}
	
	private void setEnabled(bool b) {
		
		GetComponent<Renderer>().enabled = b;
		
		// Hiding also clears the sweat; showing again with true does not bring it back.
		if(!b) {
			gKobitoSweat.SendMessage("clearSweat");
		}
		
	}
	
}
