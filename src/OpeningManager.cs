/*
 * Drives the opening scene as a step machine held in scene. Each step starts animations through
 * SendMessage, and the end events of those animations call endFadeIn, endWaku, managerMessage,
 * endMessage and endFadeOut to move to the next step. findGameObject hands this manager to the
 * overlay, the first frame and the three picture layers through setManager, so their callbacks
 * land here. The story step counts its own sub-steps in mScene, and a confirm press can jump to
 * the fade-out when the scene was entered from the menu. The last steps call saveOpening, wait for
 * common.bMessageOK and load the menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OpeningManager : MonoBehaviour {
	/// <summary>
	/// Steps in the order they run. SCENE_MESSAGE, after SCENE_FADE_OUT, is the save message, not
	/// the story's messages.
	/// </summary>
	private const int SCENE_FADE_IN = 0;
	private const int SCENE_WAKU_START = 1;
	private const int SCENE_MESSAGE_START = 2;
	private const int SCENE_FADE_OUT = 3;
	private const int SCENE_MESSAGE = 4;
	private const int SCENE_END = 5;

	private GameObject gGameData;
	private CommonData common;
	private MouseOpeningMain mOpening;
	private KeyOpeningMain kOpening;

	private GameObject gBlack;
	private GameObject[] gWaku;
	private GameObject[] gOpeningFirst;
	private GameObject gOpeningMain;
	private GameObject gOpeningMove;
	private GameObject gOpeningMessage;
	private GameObject gOpeningGuide;

	/// <summary>
	/// Current step. It is set only by managerAnimation and read by Update and stopAnimation.
	/// </summary>
	private int scene;
	/// <summary>
	/// Counts managerMessage calls. Picture swaps happen at 1, 3, 7, 11 and 15, and the closing
	/// scale at 16.
	/// </summary>
	private int mScene;
	/// <summary>
	/// Image index for opening_main, which starts at 0. opening_move is given the index before it.
	/// </summary>
	private int iPicture;
	/// <summary>
	/// Message image index. It stays 0 for the first message and rises by one before each later
	/// one.
	/// </summary>
	private int iMessage;
	/// <summary>
	/// Makes the first Update start the fade-in, and only once.
	/// </summary>
	private bool theFirst;
	/// <summary>
	/// True only while a confirm press may skip. It is set in SCENE_WAKU_START when coming from the
	/// menu, and cleared by the first press.
	/// </summary>
	private bool bKeyMouse;

	public AudioClip sound;

	public OpeningManager () {
	}
	private void Awake(){
		this.findGameObject ();
		this.mOpening = new MouseOpeningMain ();
		this.kOpening = new KeyOpeningMain ();
	}
	// Use this for initialization
	void Start () {
		this.common.currentscreen = CommonConst.SCENE_OPENING;
		this.scene = OpeningManager.SCENE_FADE_IN;
		this.mScene = 0;
		this.iPicture = 0;
		this.iMessage = 0;
		// The skip guide starts hidden, and only the menu path in SCENE_FADE_IN shows it.
		this.gOpeningGuide.GetComponent<Renderer> ().enabled = false;
		this.theFirst = true;
		this.bKeyMouse = false;
		this.mOpening.setData (this.common);
		this.mOpening.start ();
		this.kOpening.setData (this.common.dataKeyMouse);
		this.kOpening.start ();
	}
	// Update is called once per frame
	void Update () {
		// The fade-in starts from the first Update, after Start has reset every counter.
		if (this.theFirst == true) {
			this.theFirst = false;
			this.managerAnimation (OpeningManager.SCENE_FADE_IN);
		}
		if (this.bKeyMouse == true) {
			this.keyMouseAction ();
		}
		// In SCENE_MESSAGE the manager waits for common.bMessageOK. The flag is cleared before
		// ending so it is not read again.
		if (this.scene == OpeningManager.SCENE_MESSAGE){
			if(this.common.bMessageOK == true){
				this.common.bMessageOK = false;
				this.managerAnimation (OpeningManager.SCENE_END);
			}
		}
	}
	/// <summary>
	/// Sets scene first so that Update and stopAnimation see the new step, then starts that step's
	/// work. A value outside 0-5 changes scene and starts nothing.
	/// </summary>
	private void managerAnimation(int s){
		this.scene = s;
		switch(this.scene){
		case OpeningManager.SCENE_FADE_IN:
			this.gBlack.SendMessage("startAnimeFadeIn");
			// Skipping is only offered when coming from the menu. Otherwise the guide is never
			// shown and input is never read.
			if (common.forscreen == CommonConst.SCENE_MENU) {
				this.gOpeningGuide.GetComponent<Renderer>().enabled = true;
				this.gOpeningGuide.GetComponent<Animation> ().Play ("opening_guide_in");
			}
			break;
		case OpeningManager.SCENE_WAKU_START:
			this.gWaku[0].SendMessage("startAnimeWaku1");
			this.gWaku[1].SendMessage("startAnimeWaku2");
			this.gWaku[2].SendMessage("startAnimeWaku3");
			// opening_0 and opening_1 start with the frames. Only waku_1's end event moves on.
			this.gOpeningFirst[0].SendMessage("startAnimeOpeningPart");
			this.gOpeningFirst[1].SendMessage("startAnimeOpeningFirst");
			if (this.common.forscreen == CommonConst.SCENE_MENU) {
				this.bKeyMouse = true;
			}
			break;
		case OpeningManager.SCENE_MESSAGE_START:
			// Removes waku_1, waku_2 and both first pictures. waku_3 stays because step 16 of
			// managerMessage scales it.
			this.destroyWaku();
			this.displayPicture();
			// iPicture is still 0 here, so the main layer starts on image 0.
			this.gOpeningMain.SendMessage("setImage",this.iPicture);
			// When this clip ends, the first managerMessage call follows.
			this.gOpeningMain.SendMessage("startAnimeNoMessage");
			break;
		case OpeningManager.SCENE_FADE_OUT:
			this.gBlack.SendMessage("startAnimeFadeOut");
			break;
		case OpeningManager.SCENE_MESSAGE:
			this.common.saveOpening();
			break;
		case OpeningManager.SCENE_END:
			// Sets forscreen to this scene before loading the menu, in the same way TitleManager
			// sets SCENE_TITLE.
			this.common.forscreen = CommonConst.SCENE_OPENING;
			SceneManager.LoadScene ("menu");
			break;
		}
	}
	public void endFadeIn(){
		this.managerAnimation (OpeningManager.SCENE_WAKU_START);
	}
	public void endWaku(){
		this.managerAnimation (OpeningManager.SCENE_MESSAGE_START);
	}
	public void endMessage(){
		this.managerAnimation (OpeningManager.SCENE_FADE_OUT);
	}
	public void endFadeOut(){
		this.managerAnimation (OpeningManager.SCENE_MESSAGE);
	}
	/// <summary>
	/// Each call comes from the end of the previous sub-step: the first from OpeningMain's
	/// no-message clip, later ones from OpeningMove or OpeningMessage. Trace: 1 swaps to picture 1,
	/// 2 shows message 0, 3 picture 2, 4-6 messages 1-3, 7 picture 3, 8-10 messages 4-6, 11 picture
	/// 4, 12-14 messages 7-9, 15 picture 5, and 16 scales and hides the message.
	/// </summary>
	public void managerMessage(){
		// Before the increment, mScene is the sub-step that ran opening_move, so the moving layer
		// is hidden once it reports its end.
		switch (this.mScene) {
		case 1:
		case 3:
		case 7:
		case 11:
		case 15:
			this.gOpeningMove.GetComponent<Renderer>().enabled = false;
			break;
		}
		this.mScene++;
		switch (this.mScene) {
		case 1:
		case 3:
		case 7:
		case 11:
		case 15:
			this.changePicture ();
			break;
		case 16:
			this.gWaku[2].SendMessage("startAnimeWaku3Scale");
			this.gOpeningMain.SendMessage("startAnimePictureScale");
			this.gOpeningMessage.GetComponent<Renderer>().enabled = false;
			break;
		default:
			// Sub-step 2 is the first message and keeps index 0. Later messages advance the index
			// first.
			if(this.mScene > 2){
				this.iMessage++;
			}
			this.gOpeningMessage.SendMessage("startAnimeMessage",this.iMessage);
			break;
		}
	}
	/// <summary>
	/// opening_main shows the new picture while opening_move animates the previous one. For
	/// example, iPicture 2 gives main 2 and move 1.
	/// </summary>
	public void changePicture(){
		this.iPicture++;
		this.gOpeningMain.SendMessage("setImage",this.iPicture);
		this.gOpeningMove.SendMessage ("startAnimeChangePicture",(this.iPicture-1));
	}
	/// <summary>
	/// Needs GameData and each named object to be present and active at Awake, since
	/// GameObject.Find returns null otherwise.
	/// </summary>
	private void findGameObject(){
		this.gGameData = GameObject.Find("GameData");
		this.common = gGameData.GetComponent<CommonData> ();
		this.gBlack = GameObject.Find ("OpeningBlack");
		// setManager is protected, and SendMessage still reaches it by name.
		this.gBlack.SendMessage ("setManager", this);
		this.gWaku = new GameObject[3];
		this.gWaku [0] = GameObject.Find ("OpeningWaku/waku_1");
		this.gWaku [1] = GameObject.Find ("OpeningWaku/waku_2");
		this.gWaku [2] = GameObject.Find ("OpeningWaku/waku_3");
		// Only waku_1 gets the manager, since only OpeningWaku1 calls back.
		this.gWaku [0].SendMessage ("setManager", this);
		this.gOpeningFirst = new GameObject[2];
		this.gOpeningFirst [0] = GameObject.Find ("OpeningPicture/opening_0");
		this.gOpeningFirst [1] = GameObject.Find ("OpeningPicture/opening_1");
		this.gOpeningMain = GameObject.Find ("OpeningPicture/opening_main");
		this.gOpeningMove = GameObject.Find ("OpeningPicture/opening_move");
		this.gOpeningMessage = GameObject.Find ("OpeningMessage");
		this.gOpeningMain.SendMessage ("setManager", this);
		this.gOpeningMove.SendMessage ("setManager", this);
		this.gOpeningMessage.SendMessage ("setManager", this);
		this.gOpeningGuide = GameObject.Find ("OpeningGuide");
	}
	private void destroyWaku(){
		for(int i=0; i<2; i++){
			Destroy(this.gWaku[i]);
			Destroy(this.gOpeningFirst[i]);
		}
	}
	private void displayPicture(){
		this.gOpeningMain.GetComponent<Renderer>().enabled = true;
		this.gOpeningMove.GetComponent<Renderer>().enabled = true;
		this.gOpeningMessage.GetComponent<Renderer> ().enabled = true;
	}
	/// <summary>
	/// Updates both devices, then asks either for a confirm. A confirm plays the sound, stops the
	/// running step's clips and jumps to SCENE_FADE_OUT.
	/// </summary>
	private void keyMouseAction(){
		this.mOpening.mouseAction ();
		this.kOpening.keyAction ();
		if (this.mOpening.mouseOK () == true || this.kOpening.keyOK () == true) {
			// Cleared first, so a later press cannot start the fade-out twice.
			this.bKeyMouse = false;
			this.GetComponent<AudioSource>().PlayOneShot(sound);
			this.stopAnimation ();
			this.managerAnimation (OpeningManager.SCENE_FADE_OUT);
		}
	}
	private void stopAnimation(){
		// Only the two steps whose clips may still be running are stopped. Any other step sends
		// nothing.
		switch (this.scene) {
		case OpeningManager.SCENE_WAKU_START:
			// In SCENE_WAKU_START nothing has been destroyed yet, so all three frames and both
			// first pictures are told to stop.
			for (int i = 0; i < this.gWaku.Length; i++) {
				this.gWaku [i].SendMessage ("stopAnimation");
			}
			for (int i = 0; i < this.gOpeningFirst.Length; i++) {
				this.gOpeningFirst [i].SendMessage ("stopAnimation");
			}
			break;
		case OpeningManager.SCENE_MESSAGE_START:
			this.gOpeningMain.SendMessage ("stopAnimation");
			this.gOpeningMove.SendMessage ("stopAnimation");
			this.gOpeningMessage.SendMessage ("stopAnimation");
			this.gWaku [2].SendMessage ("stopAnimation");
			break;
		}
	}
}
