using UnityEngine;

/// <summary>
/// Pause menu that slides in, reads mouse and keyboard selection, and on choosing sets
/// data.endresult and sends the manager to the next scene.
/// </summary>
public class GameStop : ManagerGameMonoBehaviour
{
	
	private MainDataGame data;
	
	// 枠　　　　	
	private GameObject gStopWaku;
	
    // マウス
	private MouseGameStop mStop;
	// キーボード
	private KeyGameStop kStop;
	// キー操作有効
	private bool bKeyMouse;
	// 前回メニュー位置
	private int bMoveSelect;
	// サウンド
	public AudioClip[] sound;
	// インアニメーション
	private string ANIME_NAME_IN;
	// アウトアニメーション
	private string ANIME_NAME_OUT;
	
    /// <summary>
    /// Awake this instance.
    /// </summary>	
	private void Awake()
	{
		mStop=new MouseGameStop();
		kStop=new KeyGameStop();
		
		gStopWaku=transform.Find("StopWaku").gameObject;
		ANIME_NAME_IN="game_stop_in";
		ANIME_NAME_OUT="game_stop_out";
	}
	
    /// <summary>
    /// Start this instance.
    /// </summary>	
	private void Start()
	{
	}
	
    /// <summary>
    /// Update this instance.
    /// </summary>	
	private void Update()
	{
		if (bKeyMouse) {
			keyMouseAction();
		} else {
		}
	}
	
    /// <summary>
    /// Init the specified d.
    /// </summary>
    /// <param name="d">D.</param>	
	private void init(CommonData d)
	{
		data=d.dataGame;
		
		gStopWaku.SendMessage("init");
		
		bKeyMouse=false;
		mStop.setData(d);
		mStop.start();
		kStop.setData(d);
		kStop.start();
	}
	
    /// <summary>
    /// Starts the manager stop in.
    /// </summary>	
	private void startManagerStopIn()
	{
		gStopWaku.SendMessage("init");
		GetComponent<Animation>().Play(ANIME_NAME_IN);
	}
	
    /// <summary>
    /// Ends the manager stop in.
    /// </summary>	
	private void endManagerStopIn()
	{
		// Input is only enabled once the slide-in animation has ended, so the menu cannot be
		// chosen before it is shown.
		bKeyMouse=true;
		mStop.start();	
		kStop.start();
		
		// The cursor always starts on the first item when the menu opens.
		data.selectStop=GameConst.STOP_REGAME;
		gStopWaku.SendMessage("setStopInAfter",data.selectStop);
	}
	
    /// <summary>
    /// Starts the manager stop out.
    /// </summary>	
	private void startManagerStopOut()
	{
		GetComponent<Animation>().Play(ANIME_NAME_OUT);
	}
	
    /// <summary>
    /// Ends the manager stop out.
    /// </summary>	
	private void endManagerStopOut()
	{
		// Resuming goes back to play; retrying or going back to the menu leaves it.
		if(data.endresult==CommonConst.GAMEEND_NONE){
			manager.managerScene(GameConst.SCENE_RESTART);
		}else{
			manager.managerScene(GameConst.SCENE_OUT);
		}
	}
	
    /// <summary>
    /// Selects the stop menu.
    /// </summary>
    /// <param name="s">The item.</param>	
	private void selectStopMenu(int s)
	{
		// Any other value leaves endresult as it was.
		switch(s)
		{
		case GameConst.STOP_REGAME:
			data.endresult=CommonConst.GAMEEND_NONE;
			break;
		case GameConst.STOP_RESTART:
			data.endresult=CommonConst.GAMEEND_RESTART;
			break;
		case GameConst.STOP_REMENU:
			data.endresult=CommonConst.GAMEEND_RETMENU;
			break;
		}
		startManagerStopOut();
	}
	
	/// <summary>
	/// Keys the mouse action.
	/// </summary>
	private void keyMouseAction()
	{
		// The previous selection is saved first, so a move by either mouse or keyboard plays one
		// sound.
		bMoveSelect=data.selectStop;
		
		// マウス操作
		mStop.mouseAction();
		mStop.mouseMoveSelect();
		
		// キーボード操作
		kStop.keyAction();
		kStop.keyMoveSelect();
		
		// メニュー移動音
		if(bMoveSelect!=data.selectStop){
			GetComponent<AudioSource>().PlayOneShot(sound[GameConst.SE_STOP_MOVE]);
			gStopWaku.SendMessage("changeSelect",data.selectStop);
		}else{
		}
		
		if(mStop.mouseOK()||kStop.keyOK())
		{
			// Input is disabled before leaving, so one press cannot choose twice while the
			// slide-out plays.
			bKeyMouse=false;
			GetComponent<AudioSource>().PlayOneShot(sound[GameConst.SE_STOP_SELECT]);
			selectStopMenu(data.selectStop);
		}else if(mStop.mouseCancel()||kStop.keyCancel()){
			bKeyMouse=false;
			GetComponent<AudioSource>().PlayOneShot(sound[GameConst.SE_STOP_SELECT]);
			// Cancel acts like choosing to resume.
			selectStopMenu(GameConst.STOP_REGAME);
		}else{}
	}
}
