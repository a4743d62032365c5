using UnityEngine;

/// <summary>
/// Holds the stage number display and passes the stage index on to it.
/// </summary>
public class GameStage : MonoBehaviour
{
	
	// ステージ
	private GameObject gStageNo;
	
    /// <summary>
    /// Awake this instance.
    /// </summary>	
	private void Awake()
	{
		gStageNo=transform.Find("StageNo").gameObject;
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
    /// Init the specified s.
    /// </summary>
    /// <param name="s">S.</param>	
	private void init(int s)
	{
		gStageNo.SendMessage("setStageNo",s);
	}
}
