/*
 * Integer codes for the menu screens, the exit targets, the main menu rows and the howto page
 * range.
 */
using UnityEngine;

public class MenuConst
{
	public const int MENU_MAIN = 0;
	public const int MENU_STAGE = 1;
	public const int MENU_HOWTO = 2;
	public const int MENU_STAFF = 3;

	/// <summary>
	/// Exit targets start at 11, so they never collide with screen codes 0 to 3. Both kinds go to
	/// managerScreenEnd.
	/// </summary>
	public const int MENU_TO_GAME = 11;
	public const int MENU_TO_OPENING = 12;
	public const int MENU_TO_END = 13;

	public const int MAIN_STAGE = 0;
	public const int MAIN_HOWTO = 1;
	public const int MAIN_STAFF = 2;
	public const int MAIN_OPENING = 3;
	public const int MAIN_END = 4;

	public const int HOWTO_START = 0;
	public const int HOWTO_END = 6;
}
