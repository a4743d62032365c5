using UnityEngine;

/// <summary>
/// Title sprite for one pause-menu item.
/// </summary>
public class GameStopWakuTitle : ImageMonoBehaviour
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
