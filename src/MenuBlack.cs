/*
 * Fade layer for the menu: fade-in plays an animation, then hides the renderer and starts the
 * scene. Fade-out shows the renderer again and ends the scene.
 */
using UnityEngine;

public class MenuBlack : ManagerMenuMonoBehaviour
{
	public MenuBlack(){}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private void startAnimeFadeIn()
	{
		GetComponent<Animation>().Play("menu_fade_in");
	}
	
	private void eventEndAnimeFadeIn()
	{
		GetComponent<Renderer>().enabled = false;
		manager.managerSceneStart();
	}
	
	private void startAnimeFadeOut()
	{
		// The renderer is re-enabled first because fade-in left it hidden.
		GetComponent<Renderer>().enabled = true;
		GetComponent<Animation>().Play("menu_fade_out");
	}
	
	private void eventEndAnimeFadeOut()
	{
		manager.managerSceneEnd();
	}
}
