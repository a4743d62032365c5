/*
 * Runs the title screen as a chain of animations on TitleBlack: the logo, the title fade-in,
 * waiting for a confirm, the fade-out, then a scene change. Each black animation's end reaches
 * TitleBlack, which calls endManagerLogo, endManagerTitle or endManagerOut to start the next step
 * through managerScene. The chain starts whenever Update finds common.bMessageOK true. Input is
 * read only between the end of the title fade-in and the first confirm.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TitleManager : MonoBehaviour {
	private const int SCENE_LOGO = 0;
	private const int SCENE_TITLE = 1;
	private const int SCENE_OUT = 2;
	private const int SCENE_CHANGE = 3;

	private GameObject gGameData;
	private CommonData common;
	private MouseTitleMain mTitle;
	private KeyTitleMain kTitle;

	private GameObject gTitleBlack;
	private GameObject gTitleLogo;
	private GameObject gTitleMain;

	private bool bKeyMouse;

	public AudioClip sound;

	public TitleManager () {
	}
	private void Awake(){
		this.gGameData = GameObject.Find("GameData");
		this.common = gGameData.GetComponent<CommonData> ();
		this.mTitle = new MouseTitleMain ();
		this.kTitle = new KeyTitleMain ();
		this.gTitleBlack = GameObject.Find ("TitleBlack");
		this.gTitleLogo = GameObject.Find ("TitleLogo");
		this.gTitleMain = GameObject.Find ("TitleMain");
	}
	// Use this for initialization
	void Start () {
		this.common.currentscreen = CommonConst.SCENE_TITLE;
		// Sent in Start, so TitleBlack holds this manager before any of its animations can end.
		this.gTitleBlack.SendMessage ("setManager",this);
		// Kept hidden until startManagerTitle turns it on and the logo off.
		this.gTitleMain.SetActive (false);
		this.bKeyMouse = false;
		this.mTitle.setData (this.common);
		this.mTitle.start ();
		this.kTitle.setData (this.common.dataKeyMouse);
		this.kTitle.start ();
	}
	// Update is called once per frame
	void Update () {
		// The flag is cleared here, so each time it is set the logo starts once.
		if (this.common.bMessageOK == true) {
			this.common.bMessageOK = false;
			this.managerScene (TitleManager.SCENE_LOGO);
		}
		if (this.bKeyMouse == true) {
			this.keyMouseAction ();
		}
	}
	private void managerScene(int scene){
		// Any value other than the four steps is ignored.
		switch(scene){
		case TitleManager.SCENE_LOGO:
			this.startManagerLogo ();
			break;
		case TitleManager.SCENE_TITLE:
			this.startManagerTitle ();
			break;
		case TitleManager.SCENE_OUT:
			this.startManagerOut ();
			break;
		case TitleManager.SCENE_CHANGE:
			this.startManagerChange ();
			break;
		default:
			break;
		}
	}
	private void startManagerLogo(){
		this.gTitleBlack.GetComponent<Animation> ().Play ("title_black_logo");
	}
	public void endManagerLogo(){
		this.managerScene (TitleManager.SCENE_TITLE);
	}
	private void startManagerTitle(){
		this.gTitleLogo.SetActive (false);
		this.gTitleMain.SetActive (true);
		this.gTitleBlack.GetComponent<Animation> ().Play ("title_black_main_in");
		this.gTitleMain.GetComponent<Animation> ().Play ("title_main_in");
	}
	public void endManagerTitle(){
		// Input opens only after the title has faded in.
		this.bKeyMouse = true;
	}
	private void startManagerOut(){
		this.gTitleBlack.GetComponent<Animation> ().Play ("title_black_main_out");
	}
	public void endManagerOut(){
		this.managerScene (TitleManager.SCENE_CHANGE);
	}
	private void startManagerChange(){
		// From here OpeningManager sees SCENE_TITLE, not SCENE_MENU, so its skip guide and skip
		// input stay off.
		this.common.forscreen = CommonConst.SCENE_TITLE;
		// The opening is skipped once it has been seen.
		if (this.common.dataSave.opening == CommonConst.ON) {
			SceneManager.LoadScene ("menu");
		} else {
			SceneManager.LoadScene ("opening");
		}
	}
	private void keyMouseAction(){
		this.mTitle.mouseAction ();
		this.kTitle.keyAction ();
		if (this.mTitle.mouseOK () == true || this.kTitle.keyOK () == true) {
			// Cleared first, so one press starts the fade-out only once.
			this.bKeyMouse = false;
			this.GetComponent<AudioSource> ().PlayOneShot (sound);
			this.managerScene (TitleManager.SCENE_OUT);
		}
	}
}
