/*
 * Base class that holds the MenuManager each derived menu screen reports back to.
 */
using UnityEngine;

public class ManagerMenuMonoBehaviour : MonoBehaviour
{
	protected MenuManager manager;
	
	public ManagerMenuMonoBehaviour()
	{ manager = null; }
	
	protected void setManager(MenuManager m)
	{ manager = m; }
}
