using UnityEngine;

/// <summary>
/// Digit sprite for the stage number.
/// </summary>
public class GameStageNoNumber : ImageMonoBehaviour
{
	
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
}
