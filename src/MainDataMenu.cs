/*
 * Holds the menu's current selections, all starting at zero, along with stage data references that
 * the constructor leaves null to be assigned later.
 */
using UnityEngine;

public class MainDataMenu {
	// user's data

	public DataSaveStage[] saveStage;
	public DataFileStage[] fileStage;

	public int selectMain;
	public int selectStage;
	public int selectHowto;

	public MainDataMenu() {
		saveStage    = null; // don't initialize!!
		fileStage    = null; // don't initialize!!

		selectMain   = 0;
		selectStage  = 0;
		selectHowto  = 0;
	}
}
