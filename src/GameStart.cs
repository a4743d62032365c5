using UnityEngine;

/// <summary>
/// Plays the black-line intro and the start message together when the manager signals the start.
/// </summary>
public class GameStart : ManagerGameMonoBehaviour
{
	
    // ブラックインのプレハブ
	public GameObject preBlackLine;
	// ブラックイン
	private GameObject gBlackLine;
	// スタートメッセージ
	private GameObject gStartMessage;
	
    /// <summary>
    /// Awake this instance.
    /// </summary>	
	private void Awake()
	{
		gBlackLine=Instantiate(preBlackLine); 
		gBlackLine.transform.parent=transform;
		gBlackLine.transform.localPosition=Vector3.zero;
		
		gStartMessage=transform.Find("GameStartMessage").gameObject;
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
    /// Starts the manager start.
    /// </summary>	
	private void startManagerStart()
	{
		gBlackLine.SendMessage("startBlackLineStart");
		gStartMessage.SendMessage("startStartMessage");
	}
}
