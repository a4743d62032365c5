using UnityEngine;

/// <summary>
/// Sprite with no behaviour of its own.
/// </summary>
public class GameSweet : ImageMonoBehaviour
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
