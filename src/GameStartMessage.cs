using UnityEngine;

/// <summary>
/// Plays the start message animation on its child object.
/// </summary>
public class GameStartMessage : MonoBehaviour
{
	
	// ゲームスタートメッセージ
	private GameObject gStartMessageData;
	
	
    /// <summary>
    /// Awake this instance.
    /// </summary>	
	private void Awake()
	{
		gStartMessageData=transform.Find("StartMessageData").gameObject;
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
    /// Starts the start message.
    /// </summary>	
	private void startStartMessage()
	{
		gStartMessageData.GetComponent<Animation>().Play("game_start_message");
	}
}
