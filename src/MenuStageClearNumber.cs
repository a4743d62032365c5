/*
 * Derives from ImageMonoBehaviour and adds no behavior of its own.
 */
using UnityEngine;

public class MenuStageClearNumber : ImageMonoBehaviour
{
	public MenuStageClearNumber ()
	{
	}

	void Start ()
	{
	}
	
	void Update ()
	{
	}
}
