/*
 * Drives the red sprite in the middle. It plays a start clip, then on each turn either a clip
 * chosen by the count of middle items moving on or, when there are none, a random choice between
 * sleep and standing still. It sets images whose index decides position and sweat visibility.
 * Unlike GameKobitoGreen, it fixes its position offsets in Awake, from the local position at
 * creation. stop and restart pause and resume all clips except the start clip, and init keeps the
 * sweat facing front.
 */
using UnityEngine;

public class GameKobitoRed : ImageMonoBehaviour {
	
	private const int			ANIME_START					= 0;
	/// <summary>
	/// The sleep clip is the last entry; indices 1–5 are turn1–turn5, which turnMiddleToNext
	/// selects by count.
	/// </summary>
	private const int			ANIME_SLEEP					= 6;
	
	private const int			KOBITO_NORMAL				= 2;
	private const int			KOBITO_CRY					= 6;
	private const int			KOBITO_GRAD					= 7;
	private const int			KOBITO_SLEEP_START			= 8;
	private const int			KOBITO_SLEEP_END			= 11;

	
	private Vector3				POSITION_SLEEP;
	private Vector3				POSITION_INIT;
	
	public GameObject			preKobitoSweat;
	private GameObject			gKobitoSweat;
	
	private string[]			ANIME_KOBITO;
	private bool[]				bAnime;
	private float[]				sTime;
	
	private int					stage;
	
	private int					iRand;
	
	
	private void Awake() {
		
		base.Awake();
		
		gKobitoSweat = (GameObject)Instantiate(preKobitoSweat);
		gKobitoSweat.transform.parent = transform;
		gKobitoSweat.transform.localPosition = Vector3.zero;
		
		POSITION_SLEEP = new Vector3(0.03f, 0f, 0f);
		POSITION_INIT = Vector3.zero;
		
		// Added in Awake, so these use the local position at creation; moving the object later
		// does not update them.
		POSITION_SLEEP.x += transform.localPosition.x;
		POSITION_SLEEP.y += transform.localPosition.y;
		POSITION_SLEEP.z += transform.localPosition.z;
		
		POSITION_INIT.x += transform.localPosition.x;
		POSITION_INIT.y += transform.localPosition.y;
		POSITION_INIT.z += transform.localPosition.z;
		
		ANIME_KOBITO = new string[] {	"game_kobito_middle_start", 
										"game_kobito_middle_turn1", 
										"game_kobito_middle_turn2", 
										"game_kobito_middle_turn3", 
										"game_kobito_middle_turn4", 
										"game_kobito_middle_turn5", 
										"game_kobito_middle_sleep"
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
	
	private void init(int s) {
		
		stage = s;
		
		gKobitoSweat.SendMessage("init");
		// The red sprite never calls setDirect again, so the sweat keeps facing front.
		gKobitoSweat.SendMessage("setDirect", GameConst.KOBITO_DIRECT_F);
	
	}
	
	private void start() {
		
		GetComponent<Animation>().Play(ANIME_KOBITO[ANIME_START]);
		
	}
	
	private void turnMiddleToNext(int count) {
		
		// The count is the clip index: 1 plays turn1 and 5 plays turn5. GameKobitoMiddle sends
		// turnStay instead of a zero count, which would have selected the start clip.
		CommonFunction.turnAnime(GetComponent<Animation>(), ANIME_KOBITO[count]);
		
	}
	
	private void turnStay() {

		// Values 0–99; below the middle-sleep percent the sleep clip plays, otherwise the normal
		// image is shown.
		iRand = Random.Range(0,100);
		if(iRand < GameConst.PERCENT_KOBITO_MIDDLE_SLEEP) {
			
			CommonFunction.turnAnime(GetComponent<Animation>(), ANIME_KOBITO[ANIME_SLEEP]);
			
		}else {
			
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
		// setImageData turns the sweat on for the normal image, so it is hidden again afterwards.
		gKobitoSweat.GetComponent<Renderer>().enabled = false;
		
	}
	
	private void end(int e) {
		
		switch(e) {
			
			case CommonConst.GAMEEND_SUCCESS: 
				setImageData(KOBITO_GRAD);
				break;
				
			case CommonConst.GAMEEND_HISCORE: 
				setImageData(KOBITO_GRAD);
				break;
				
			case CommonConst.GAMEEND_FAILURE: 
				setImageData(KOBITO_CRY);
				break;
			
		}

		gKobitoSweat.GetComponent<Renderer>().enabled = false;
		
	}
	
	private void setImageData(int i) {

		// From stage 5 on, sleep frames 8–11 are drawn four images later; for example, 8 shows
		// image 12. The range checks below use the unshifted index.
		if(stage >= 5 && i >= KOBITO_SLEEP_START && i <= KOBITO_SLEEP_END) {
			
			setImage(i + 4);
			
		}else {
			
			setImage(i);
			
		}
		
		// Sleep frames move 0.03 right of the starting spot and hide the sweat. Cheer and cry
		// frames return to the start but leave the sweat as it is, which end then hides. Every
		// other frame returns to the start and shows the sweat.
		if(i >= KOBITO_SLEEP_START && i <= KOBITO_SLEEP_END) {
			
			transform.localPosition = POSITION_SLEEP;
			gKobitoSweat.GetComponent<Renderer>().enabled = false;
			
		}else if(i == KOBITO_GRAD || i == KOBITO_CRY) {
			
			transform.localPosition = POSITION_INIT;
			
		}else {
			
			transform.localPosition = POSITION_INIT;
			if(!gKobitoSweat.GetComponent<Renderer>().enabled) {
				gKobitoSweat.GetComponent<Renderer>().enabled = true;
			}
			
		}
		
	}
	
}
