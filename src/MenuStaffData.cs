/*
 * Derives from ImageMonoBehaviour and adds no behavior of its own.
 */
using UnityEngine;

public class MenuStaffData : ImageMonoBehaviour
{
	public MenuStaffData ()
	{
	}

	void Start ()
	{
	}
	
	void Update ()
	{
	}
}
