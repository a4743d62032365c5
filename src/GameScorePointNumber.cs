using UnityEngine;

/// <summary>
/// Digit sprite for one place of the score.
/// </summary>
public class GameScorePointNumber : ImageMonoBehaviour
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
