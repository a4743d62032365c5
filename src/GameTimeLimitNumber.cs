using UnityEngine;

/// <summary>
/// Digit or colon sprite for the time limit.
/// </summary>
public class GameTimeLimitNumber : ImageMonoBehaviour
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
