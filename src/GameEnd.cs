using UnityEngine;

/// <summary>
/// The end of play: the black lines close in at the game over, then the clear or the lose message
/// for the result shows. The manager's own end animation moves the flow on, so nothing here waits.
/// </summary>
public class GameEnd : ManagerGameMonoBehaviour
{
	
	// クリアメッセージの画像番号
	private const int IMAGE_CLEAR=0;
	private const int IMAGE_HISCORE=1;
	// 失敗メッセージの画像番号
	private const int IMAGE_LOSE=0;
	
    // ブラックラインのプレハブ
	public GameObject preBlackLine;
	// ブラックライン
	private GameObject gBlackLine;
	// クリアメッセージ
	private GameObject gClearMessage;
	// 失敗メッセージ
	private GameObject gLoseMessage;
	// クリアアニメーション
	private string ANIME_NAME_CLEAR;
	// 失敗アニメーション
	private string ANIME_NAME_LOSE;
	
    /// <summary>
    /// Awake this instance.
    /// </summary>	
	private void Awake()
	{
		gBlackLine=Instantiate(preBlackLine); 
		gBlackLine.transform.parent=transform;
		gBlackLine.transform.localPosition=Vector3.zero;
		
		gClearMessage=transform.Find("GameEndClearMessage").gameObject;
		gLoseMessage=transform.Find("GameEndLoseMessage").gameObject;
		ANIME_NAME_CLEAR="game_end_clear";
		ANIME_NAME_LOSE="game_end_lose";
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
	}
	
    /// <summary>
    /// Starts the manager over; the messages wait hidden until the result is known.
    /// </summary>	
	private void startManagerOver()
	{
		gClearMessage.SetActive(false);
		gLoseMessage.SetActive(false);
		gBlackLine.SendMessage("startBlackLineEnd");
	}
	
    /// <summary>
    /// Starts the manager end.
    /// </summary>
    /// <param name="e">The result, CommonConst.GAMEEND_SUCCESS, HISCORE or FAILURE.</param>	
	private void startManagerEnd(int e)
	{
		switch(e)
		{
		case CommonConst.GAMEEND_SUCCESS:
			startClearMessage(IMAGE_CLEAR);
			break;
		case CommonConst.GAMEEND_HISCORE:
			startClearMessage(IMAGE_HISCORE);
			break;
		case CommonConst.GAMEEND_FAILURE:
			gLoseMessage.SetActive(true);
			gLoseMessage.SendMessage("setImage",IMAGE_LOSE);
			gLoseMessage.GetComponent<Animation>().Play(ANIME_NAME_LOSE);
			break;
		}
	}
	
    /// <summary>
    /// Starts the clear message.
    /// </summary>
    /// <param name="i">The image index.</param>	
	private void startClearMessage(int i)
	{
		gClearMessage.SetActive(true);
		gClearMessage.SendMessage("setImage",i);
		gClearMessage.GetComponent<Animation>().Play(ANIME_NAME_CLEAR);
	}
}
