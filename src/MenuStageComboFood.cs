/*
 * Derives from ImageMonoBehaviour and adds no behavior of its own.
 */
using UnityEngine;

public class MenuStageComboFood : ImageMonoBehaviour
{
	public MenuStageComboFood ()
	{
	}

	void Start ()
	{
	}
	
	void Update ()
	{
	}
}
