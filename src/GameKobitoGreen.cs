/*
 * Drives one green sprite in the next row. On each turn it plays a clip for that turn's outcome:
 * move, tumble, step on, or a random choice between sleep and standing still. setImageData chooses
 * images by index, shifting sleep frames on later stages, and moves the sprite and shows or hides
 * its sweat child to match the image. The tumble, cheer and initial positions are offsets that
 * Start adds to the local position the sprite has by then. stop and restart pause and resume every
 * clip except the start clip, and init must set the stage before sleep images are chosen.
 */
using UnityEngine;

public class GameKobitoGreen : ImageMonoBehaviour {
	
	private const int			ANIME_START					= 0;
	private const int			ANIME_TURN					= 1;
	private const int			ANIME_TUMBLE				= 2;
	private const int			ANIME_ON					= 3;
	private const int			ANIME_SLEEP					= 4;
	
	private const int			KOBITO_NORMAL				= 0;
	private const int			KOBITO_TUMBLE				= 17;
	private const int			KOBITO_CRY_L				= 16;
	private const int			KOBITO_CRY_R				= 8;
	private const int			KOBITO_GRAD					= 9;
	private const int			KOBITO_SLEEP_START			= 18;
	private const int			KOBITO_SLEEP_END			= 21;
	
	private const int			KOBITO_LEFT_START			= 10;
	private const int			KOBITO_LEFT_END				= 15;
	
	private const int			KOBITO_RIGHT_START			= 0;
	private const int			KOBITO_RIGHT_END			= 7;
	
	
	/// <summary>
	/// These hold offsets after Awake and become local positions only once Start has added the
	/// sprite's placement.
	/// </summary>
	private Vector3				POSITION_TUMBLE;
	private Vector3				POSITION_GRAD;
	private Vector3				POSITION_INIT;
	
	public GameObject			preKobitoSweat;
	private GameObject			gKobitoSweat;
	
	private string[]			ANIME_KOBITO;
	/// <summary>
	/// Parallel to ANIME_KOBITO: whether each clip was paused while playing, and the time it was
	/// paused at.
	/// </summary>
	private bool[]				bAnime;
	private float[]				sTime;
	
	private int					stage;
	
	private int					iRand;
	
	
	private void Awake() {
		
		base.Awake();
		
		gKobitoSweat = (GameObject)Instantiate(preKobitoSweat);
		gKobitoSweat.transform.parent = transform;
		gKobitoSweat.transform.localPosition = Vector3.zero;
		
		POSITION_TUMBLE = new Vector3(-0.23f, -0.15f, 0f);
		POSITION_GRAD = new Vector3(-0.03f, 0f, 0f);
		POSITION_INIT = Vector3.zero;
		
		ANIME_KOBITO = new string[] {	"game_kobito_next_start", 
										"game_kobito_next_turn", 
										"game_kobito_next_tumble", 
										"game_kobito_next_on", 
										"game_kobito_next_sleep"
		};
		
		bAnime = new bool[ANIME_KOBITO.Length];
		sTime = new float[ANIME_KOBITO.Length];
		
		for(int i=0; i<ANIME_KOBITO.Length; i++) {
			
			bAnime[i] = false;
			sTime[i] = 0f;
			
		}
		
	}
	
	private void Start() {
		
		// GameKobitoNext places each sprite right after Instantiate, so by Start the local
		// position already holds that slot. For example, slot 1 at (-0.19,-0.34,0) gives a tumble
		// position of (-0.42,-0.49,0).
		POSITION_TUMBLE.x += transform.localPosition.x;
		POSITION_TUMBLE.y += transform.localPosition.y;
		POSITION_TUMBLE.z += transform.localPosition.z;
		
		POSITION_GRAD.x += transform.localPosition.x;
		POSITION_GRAD.y += transform.localPosition.y;
		POSITION_GRAD.z += transform.localPosition.z;
		
		POSITION_INIT.x += transform.localPosition.x;
		POSITION_INIT.y += transform.localPosition.y;
		POSITION_INIT.z += transform.localPosition.z;
		
	}
	
	private void Update() {
	}
	
	private void init(int s) {
		
		stage = s;
		
		gKobitoSweat.SendMessage("init");
		
	}
	
	private void start() {
		
		GetComponent<Animation>().Play(ANIME_KOBITO[ANIME_START]);
		
	}
	
	private void turnNext() {
		
		CommonFunction.turnAnime(GetComponent<Animation>(), ANIME_KOBITO[ANIME_TURN]);
		
	}
	
	private void turnNextTumble() {
		
		CommonFunction.turnAnime(GetComponent<Animation>(), ANIME_KOBITO[ANIME_TUMBLE]);
		
	}
	
	private void turnNextOn() {
		
		CommonFunction.turnAnime(GetComponent<Animation>(), ANIME_KOBITO[ANIME_ON]);
		
	}
	
	private void turnNextStay() {
		
		// Random.Range with int arguments returns 0 to 99, so the sleep clip plays when iRand is
		// below the percent constant. With a constant of 30, values 0–29 sleep and 30–99 stand
		// still.
		iRand = Random.Range(0,100);
		if(iRand < GameConst.PERCENT_KOBITO_NEXT_SLEEP) {
			
			CommonFunction.turnAnime(GetComponent<Animation>(), ANIME_KOBITO[ANIME_SLEEP]);
			
		}else {
			
			// Index 0 lies in the right-facing range, so this also resets the position, shows the
			// sweat and turns it right.
			setImageData(KOBITO_NORMAL);
			
		}
		
	}
	
	private void turnSweat(int time) {
		
		gKobitoSweat.SendMessage("turnSweat", time);
		
	}
	
	private void turnTrable() {
		
		setImageData(KOBITO_NORMAL);
		gKobitoSweat.SendMessage("turnTrableSweat");
		
	}
	
	private void stop() {
		
		// The loop starts at 1, so the start clip is never paused or resumed.
		for(int i=1; i<ANIME_KOBITO.Length; i++) {
			
			if(GetComponent<Animation>().IsPlaying(ANIME_KOBITO[i])) {
				
				bAnime[i] = true;
				sTime[i] = GetComponent<Animation>()[ANIME_KOBITO[i]].time;
				
				GetComponent<Animation>().Stop(ANIME_KOBITO[i]);
				
			}
			
		}
		
		gKobitoSweat.SendMessage("stop");
		
	}
	
	private void restart() {
		
		for(int i=1; i<ANIME_KOBITO.Length; i++) {
			
			if(bAnime[i]) {
				
				bAnime[i] = false;
				
				GetComponent<Animation>()[ANIME_KOBITO[i]].time = sTime[i];
				GetComponent<Animation>().Play(ANIME_KOBITO[i]);
				
			}
			
		}
		
		gKobitoSweat.SendMessage("restart");
		
	}
	
	private void over() {
		
		setImageData(KOBITO_NORMAL);
		// Hidden after setImageData, which always re-enables the sweat.
		gKobitoSweat.GetComponent<Renderer>().enabled = false;
		
	}
	
	private void end(int e) {
		
		// Success and high score both cheer and failure cries; any other value keeps the current
		// image but still hides the sweat.
		switch(e) {
			
			case CommonConst.GAMEEND_SUCCESS: 
				setImageData(KOBITO_GRAD);
				break;
				
			case CommonConst.GAMEEND_HISCORE: 
				setImageData(KOBITO_GRAD);
				break;
				
			case CommonConst.GAMEEND_FAILURE: 
				setImageData(KOBITO_CRY_R);
				break;
			
		}
		
		gKobitoSweat.GetComponent<Renderer>().enabled = false;
		
	}
	
	private void setImageData(int i) {
		
		// From stage 5 on, sleep frames 18–21 are drawn from the images four further on; for
		// example, 19 shows image 23. The branches below still test the unshifted index.
		if(stage >= 5 && i >= KOBITO_SLEEP_START && i <= KOBITO_SLEEP_END) {
			
			setImage(i + 4);
			
		}else {
			
			setImage(i);
			
		}
		
		// Each image change first turns the sweat back on; the tumble, cry-left and sleep branches
		// below hide it again.
		if(!gKobitoSweat.GetComponent<Renderer>().enabled) {
			gKobitoSweat.GetComponent<Renderer>().enabled = true;
		}
		
		// No branch covers index 8 (crying right), so that image keeps the current position and
		// sweat direction.
		if(i == KOBITO_TUMBLE) {
			
			transform.localPosition = POSITION_TUMBLE;
			
			gKobitoSweat.GetComponent<Renderer>().enabled = false;
			
		}else if(i == KOBITO_CRY_L) {
			
			transform.localPosition = POSITION_INIT;
			
			gKobitoSweat.GetComponent<Renderer>().enabled = false;
			
		}else if(i == KOBITO_GRAD) {
			
			transform.localPosition = POSITION_GRAD;
			
		}else if(i >= KOBITO_SLEEP_START && i <= KOBITO_SLEEP_END) {
			
			gKobitoSweat.GetComponent<Renderer>().enabled = false;
			
		}else if(i >= KOBITO_LEFT_START && i <= KOBITO_LEFT_END) {
			
			transform.localPosition = POSITION_INIT;
			
			// Left-facing images put the sprite back at its initial position and turn the sweat
			// left.
			int iDirect = GameConst.KOBITO_DIRECT_L;
			gKobitoSweat.SendMessage("setDirect", iDirect);
			
		}else if(i >= KOBITO_RIGHT_START && i <= KOBITO_RIGHT_END) {
			
			transform.localPosition = POSITION_INIT;
			gKobitoSweat.SendMessage("setDirect", GameConst.KOBITO_DIRECT_R);
			
		}
		
	}
	
}
