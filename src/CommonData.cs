/*
 * Holds game-wide state that survives scene loads, reads the encrypted food, stage and save data
 * at startup and rewrites the save file after the opening or a game ends. Start builds the save
 * folder path and then runs loadFile. A failure sets errormessage and bMessageDisp, so the next
 * Update opens the message box and polls MouseMessage and KeyMessage each frame until the player
 * confirms. After confirmation a save error sets bMessageOK and play continues, while any other
 * error sets end and the application quits. saveOpening and saveGame copy any improved results
 * into dataSave and write it through saveFile.
 */
using System;
using UnityEngine;

//public data and the main process of the game program
public class CommonData : MonoBehaviour {

	/// <summary>
	/// Shared with KeyMessage, which writes key states into it; ArrowCursor reads it to hide the
	/// pointer during arrow key use.
	/// </summary>
	public KeyMouseData dataKeyMouse;
	public DataFileFood[] dataFood;
	public DataFileStage[] dataStage;
	public DataSaveBeltus dataSave;
	/// <summary>
	/// Scene now shown, one of the CommonConst.SCENE_ values; ArrowCursor switches on it.
	/// </summary>
	public int currentscreen;
	public int forscreen;
	public int stage;
	public MainDataMenu dataMenu;
	public MainDataGame dataGame;

	// object
	private GameObject gMessageBox;
	/// <summary>
	/// Set when an error message is pending; Update clears it and opens the box on its next run.
	/// </summary>
	private bool bMessageDisp;
	/// <summary>
	/// Cleared at the start of each load or save; set again when the step succeeds or when a save
	/// error message is confirmed.
	/// </summary>
	public bool bMessageOK;
	/// <summary>
	/// Public and reset to false here; keyMouseAction treats a false-to-true change across
	/// mMessage.mouseAction as the hover starting and true-to-false as it ending.
	/// </summary>
	public bool overOK;

	//process message
	private int errormessage;

	private MouseMessage mMessage;
	private KeyMessage kMessage;
	private bool bKeyMouse;
	private bool beOverOK;
	private bool end;

	//error message
	private const int MESSAGE_NONE = 0;
	/// <summary>
	/// Codes stored in errormessage; dispMessage passes the code minus one to the message box, so
	/// MESSAGE_FOLDER_CREATE selects entry 0 and MESSAGE_SAVE_FAILURE entry 6.
	/// </summary>
	private const int MESSAGE_FOLDER_CREATE = 1;
	private const int MESSAGE_FOOD_NO = 2;
	private const int MESSAGE_FOOD_NG = 3;
	private const int MESSAGE_STAGE_NO = 4;
	private const int MESSAGE_STAGE_NG = 5;
	private const int MESSAGE_SAVE_NG = 6;
	private const int MESSAGE_SAVE_FAILURE = 7;

	//data file name
	private string VERSION = "0200";
	private const string FILE_FOOD = "food";
	private const string FILE_STAGE = "freestage";

	//save data name
	private string FOLDER_SAVE;
	private const string FILE_SAVE = "save.dog";

	//encrypt
	private const string PASS = "PASSWORD_PLACEHOLDER";					//password
	/// <summary>
	/// Iteration count for key derivation; a file only decrypts with the same PASS and REPEAT it
	/// was written with.
	/// </summary>
	private const int REPEAT = 100;										//repeat

	//data
	private int NUM_FOOD = 37;
	/// <summary>
	/// The food resource must split into exactly NUM_FOOD lines and the stage resource into two
	/// lines per stage.
	/// </summary>
	private int NUM_STAGE = 10;

	//ArrowCursor
	private GameObject gArrowCursor;

	//sound
	private const int SOUND_DISPLAY = 0;
	/// <summary>
	/// Indices into the public sound array, which needs at least three clips.
	/// </summary>
	private const int SOUND_OVER = 1;
	private const int SOUND_OK = 2;
	public AudioClip[] sound;

	//awake
	private void Awake() {
		//Object No Destroy
		DontDestroyOnLoad(this);

		//Key And Mouse Data
		dataKeyMouse = new KeyMouseData();

		//Opening Data
		dataFood = new DataFileFood[NUM_FOOD];
		// Every slot gets an object up front, because loadFile parses into the existing objects in
		// place.
		dataStage = new DataFileStage[NUM_STAGE];
		dataSave = new DataSaveBeltus();
		for(var i = 0; i < NUM_FOOD; i++) {
			dataFood[i] = new DataFileFood();
		}
		for(var i = 0; i < NUM_STAGE; i++) {
			dataStage[i] = new DataFileStage();
		}

		//scene control
		currentscreen = CommonConst.SCENE_TITLE;
		forscreen = CommonConst.SCENE_TITLE;

		//stage
		stage = 0;

		//main data
		dataMenu = new MainDataMenu();
		// Menu and game data point at the same dataStage array and dataSave.stage array, so values
		// loaded later are visible to both; replacing dataSave or its stage array would break this
		// link.
		dataMenu.fileStage = dataStage;
		dataMenu.saveStage = dataSave.stage;
		dataGame = new MainDataGame();
		dataGame.fileStage = dataStage;
		dataGame.saveStage = dataSave.stage;

		//Object Find
		gMessageBox = transform.Find("MessageBox").gameObject;
		bMessageDisp = false;

		overOK = false;

		//Message
		mMessage = new MouseMessage();
		kMessage = new KeyMessage();
		bKeyMouse = false;
		beOverOK = false;
		end = false;

		//ArrowCursor
		gArrowCursor = transform.Find("ArrowCursor").gameObject;
	}

	//start
	private void Start() {
		//saveFilePath
		FOLDER_SAVE = Application.dataPath + "/Save/";

		//MessageBox
		gMessageBox.SetActive(false);
		// loadFile returns true on any failure; the message opens from Update, not here.
		if(loadFile()) {
			bMessageDisp = true;
		}
		else {
			bMessageOK = true;
		}

		//Message
		mMessage.setData(this);
		// KeyMessage reads only OK, Cancel and Space.
		kMessage.setData(dataKeyMouse);

		//ArrowCursor
		gArrowCursor.SendMessage("init", this);
	}

	//update
	private void Update() {
		// The flag is cleared first so the box opens only once per error.
		if(bMessageDisp) {
			bMessageDisp = false;
			dispMessage();
		}

		// True only while the message box is open.
		if(bKeyMouse) {
			keyMouseAction();
		}

		//Application End
		if(Input.GetKeyDown(KeyCode.Escape)) {
			end = true;
		}

		// end comes from Escape or from confirming an error that is not a save error.
		if(end) {
			Application.Quit();
		}
	}

	//displayMessage
	private void dispMessage() {
		GetComponent<AudioSource>().PlayOneShot(sound[SOUND_DISPLAY]);

		overOK = false;
		gMessageBox.SetActive(true);
		// errormessage is at least 1 here, so the index is never negative.
		gMessageBox.SendMessage("init", (errormessage - 1));
		bKeyMouse = true;
		mMessage.start();
		kMessage.start();
	}

	//after Message off
	private void afterMessage() {
		gMessageBox.SetActive(false);

		// Save errors let the game continue without saving; load and folder errors quit.
		if(errormessage == MESSAGE_SAVE_NG || errormessage == MESSAGE_SAVE_FAILURE) {
			bMessageOK = true;
		}
		else {
			end = true;
		}
	}

	//keyMouseAction for Message
	private void keyMouseAction() {
		// Snapshot before polling, so enter and leave are detected across this frame's mouse
		// update.
		beOverOK = overOK;
		mMessage.mouseAction();
		kMessage.keyAction();

		if(!beOverOK && overOK) {
			GetComponent<AudioSource>().PlayOneShot(sound[SOUND_OVER]);
			gMessageBox.SendMessage("setMouseOver");
		}
		else if(beOverOK && !overOK){
			gMessageBox.SendMessage("setMouseRemove");
		}

		// The key queries move a PUSH state to PUSH_AFTER, so a keyboard press closes the box only
		// once, on its first frame.
		if(mMessage.mouseOK() || kMessage.keyOK() || kMessage.keyCancel() || kMessage.keySpace()) {
			GetComponent<AudioSource>().PlayOneShot(sound[SOUND_OK]);
			bKeyMouse = false;

			afterMessage();			//after Message
		}
	}

	//loadFile
	private bool loadFile() {
		// Steps run in order: folder, food, stage, save. The first failure returns true with
		// errormessage set, and later files are not read.
		FileOperator fo = new FileOperator();
		string s = null;
		string[] ss = null;
		bMessageOK = false;
		errormessage = MESSAGE_NONE;

		//folder create
		if(fo.checkDirectory(FOLDER_SAVE)) {
			// checkDirectory returns true only if checking for or creating the folder threw.
			errormessage = MESSAGE_FOLDER_CREATE;
			return true;
		}

		//Food Load
		s = fo.loadFileResources(FILE_FOOD, PASS, REPEAT);
		if(s != null) {
			ss = s.Split('\n');
			// A trailing newline adds an empty entry. For example, 37 food lines followed by a
			// final newline split into 38 entries and fail here.
			if(ss.Length != NUM_FOOD) {
				errormessage = MESSAGE_FOOD_NG;
				return true;
			}
			for(var i = 0; i < NUM_FOOD; i ++) {
				if(dataFood[i].setData(ss[i])) {
					errormessage = MESSAGE_FOOD_NG;
					return true;
				}
			}
		}
		else {
			errormessage = MESSAGE_FOOD_NO;
			return true;
		}

		//Stage Load
		s = fo.loadFileResources(FILE_STAGE, PASS, REPEAT);
		if(s != null) {
			ss = s.Split('\n');
			if(ss.Length != NUM_STAGE * 2) {
				errormessage = MESSAGE_STAGE_NG;
				return true;
			}
			for(var i = 0; i < NUM_STAGE; i ++) {
				if(dataStage[i].setStageData(ss[i * 2])) {
					errormessage = MESSAGE_STAGE_NG;
					return true;
				}
				if(dataStage[i].setGameData(ss[i * 2 + 1])) {
					errormessage = MESSAGE_STAGE_NG;
					return true;
				}
			}
		}
		else {
			errormessage = MESSAGE_STAGE_NO;
			return true;
		}

		//Save
		if(fo.isFileCheck(FOLDER_SAVE + FILE_SAVE)) {
			// An existing save is read from disk; a null result means reading or decrypting
			// failed.
			s = fo.loadFile(FOLDER_SAVE + FILE_SAVE, PASS, REPEAT);
			if(s == null) {
				errormessage = MESSAGE_SAVE_NG;
				return true;
			}
			if(dataSave.setData(s)) {
				errormessage = MESSAGE_SAVE_NG;
				return true;
			}
		}
		else {
			// With no save file yet, the freshly constructed defaults are written so the file
			// exists on later runs.
			if(saveFile()) {
				errormessage = MESSAGE_SAVE_FAILURE;
				return true;
			}
		}

		return false;
	}

	//saveFile
	private bool saveFile() {
		FileOperator fo = new FileOperator();

		// VERSION is stamped before validation; check rejects any version that is not four
		// characters.
		dataSave.version = VERSION;

		// check returns true when a field would not fit its fixed width in the save string.
		if(dataSave.check()) {
			return true;
		}

		if(fo.saveFile(FOLDER_SAVE + FILE_SAVE, dataSave.getData(), PASS, REPEAT)) {
			return true;
		}

		return false;
	}

	//saveDataOpening
	public void saveOpening() {
		bMessageOK = false;
		errormessage = MESSAGE_NONE;

		// Only the first completed opening writes the file; later calls just set bMessageOK.
		if(checkSaveOpening()) {
			setSaveOpening();
			if(saveFile()) {
				errormessage = MESSAGE_SAVE_FAILURE;
				bMessageDisp = true;
				return;
			}
		}

		bMessageOK = true;
	}

	//saveDataGame
	/*saveTiming*/
	/* hiscore						result = 2*/
	/* sweet clear					result = 1*/
	/* notsweet clear or not clean	result = 3*/
	public void saveGame() {
		bMessageOK = false;
		errormessage = MESSAGE_NONE;

		// Success and high score update records and foods, failure only records foods shown, and
		// every other result saves nothing.
		if((dataGame.endresult == CommonConst.GAMEEND_SUCCESS) || (dataGame.endresult == CommonConst.GAMEEND_HISCORE)) {
			if(checkSaveStage()) {
				setSaveStage();
				if(saveFile()) {
					errormessage = MESSAGE_SAVE_FAILURE;
					bMessageDisp = true;
					return;
				}
			}
		}
		else if(dataGame.endresult == CommonConst.GAMEEND_FAILURE) {
			if(checkFailureSave()) {
				setSaveFailureStage();
				if(saveFile()) {
					errormessage = MESSAGE_SAVE_FAILURE;
					bMessageDisp = true;
					return;
				}
			}
		}

		bMessageOK = true;
	}

	//StageSaveCheck
	private bool checkSaveStage() {

		//hiScore
		if(dataSave.stage[dataGame.stage].hiScore < dataGame.score) {
			return true;
		}

		//stage point
		if(dataSave.stage[dataGame.stage].maxCookCombo < dataGame.maxcookcombo) {
			return true;
		}

		//food point
		for(var i = 0; i < CommonConst.ITEM_CARD; i++) {
			// Id 0 marks an empty card slot. maxRecipeCombo is indexed by slot position, not by
			// food id.
			if(dataGame.card[i].id == 0) continue;
			if(dataSave.stage[dataGame.stage].maxRecipeCombo[i] < dataGame.card[i].maxcombo ) {
				return true;
			}
		}
		//food
		if(checkFailureSave()) {
			// A clear with no better score or combo still saves when it revealed a new food.
			return true;
		}

		return false;
	}

	//StageSave
	private void setSaveStage() {

		//hiScore
		if(dataSave.stage[dataGame.stage].hiScore < dataGame.score) {
			// Records only ever rise; a saved hiScore of 1200 stays when the new score is 900.
			dataSave.stage[dataGame.stage].hiScore = dataGame.score;
		}

		//stage point
		if(dataSave.stage[dataGame.stage].maxCookCombo < dataGame.maxcookcombo) {
			dataSave.stage[dataGame.stage].maxCookCombo = dataGame.maxcookcombo;
		}

		//food point
		for(var i = 0; i < CommonConst.ITEM_CARD; i++) {
			if(dataGame.card[i].id == 0) continue;
			if(dataSave.stage[dataGame.stage].maxRecipeCombo[i] < dataGame.card[i].maxcombo ) {
				dataSave.stage[dataGame.stage].maxRecipeCombo[i] = dataGame.card[i].maxcombo;
			}
		}

		// Foods revealed in a cleared game are recorded as for a failure.
		setSaveFailureStage();
	}

	//failSaveCheck
	private bool checkFailureSave() {
		for(var i = 0; i < CommonConst.ITEM_CARD; i++) {
			if(dataGame.card[i].id == 0) continue;
			// Card ids are one-based: id 5 refers to dataSave.food[4]. A shown card whose food is
			// still OFF means there is something new to save.
			if(dataGame.card[i].display && dataSave.food[dataGame.card[i].id - 1] == CommonConst.OFF) {
				return true;
			}
		}
		return false;
	}

	//failSave
	private void setSaveFailureStage() {
		for(var i = 0; i < CommonConst.ITEM_CARD; i++) {
			if(dataGame.card[i].id == 0) continue;
			if(dataGame.card[i].display) {
				dataSave.food[dataGame.card[i].id - 1] = CommonConst.ON;
			}
		}
	}

	//OpeningSaveCheck
	private bool checkSaveOpening() {
		// true means the opening flag is not yet ON, so it needs writing.
		if(dataSave.opening != CommonConst.ON) {
			return true;
		}
		return false;
	}

	//OpeningSave
	private void setSaveOpening() {
		if(dataSave.opening != CommonConst.ON) {
			dataSave.opening = CommonConst.ON;
		}
	}

}
