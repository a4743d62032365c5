/*
 * Sets up shared key input with the cancel flag as its only setting.
 */
using UnityEngine;

public class KeyMenuStaff : KeyAction
{			
	public KeyMenuStaff(){}
	
	public void setData(KeyMouseData d)
	{
		KeyUseData useData = new KeyUseData();
		useData.bCancel = true;
		setData(d,useData);
	}
}
