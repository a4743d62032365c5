/*
 * Picks a guide image for each menu screen, and the howto and staff screens share image 2.
 */
using UnityEngine;

public class MenuGuide : ImageMonoBehaviour
{
	private const int MENU_MAIN = 0;
	private const int MENU_STAGE = 1;
	private const int MENU_HOWTO = 2;
	private const int MENU_STAFF = 3;
	
	public MenuGuide(){}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// A menu code outside 0 to 3 matches no case, so the current image stays as it is.
	/// </summary>
	private void setGuide(int menu)
	{
		switch(menu)
		{
			case MENU_MAIN:
			{
				setImage(0);
				break;
			}
			case MENU_STAGE:
			{
				setImage(1);
				break;
			}
			case MENU_HOWTO:
			case MENU_STAFF:
			{
				setImage(2);
				break;
			}
		}
	}
}
