using UnityEngine;

public class KeyMenuMain : KeyAction
{	
	private MainDataMenu menu;
	
	private const float KEY_INTERVAL = 0.25f;
	
	public KeyMenuMain(){}
	
	public void setData(CommonData d)
	{
		KeyUseData useData = new KeyUseData();
		useData.interval = KEY_INTERVAL;
		useData.bVertical = true;
		useData.bOK = true;
		setData(d.dataKeyMouse,useData);
		menu = d.dataMenu;
	}
	
	/// <summary>
	/// Steps the main selection through MAIN_STAGE..MAIN_END (0..4); the ends only wrap when loop
	/// is true.
	/// </summary>
	protected override void moveSelect(bool loop, int direction)
	{
		switch(direction)
		{
		case KeyAction.MOVE_UP:
		{
			// Up at the first entry wraps to MAIN_END (4) or stays, so the index never goes
			// negative.
			if(menu.selectMain == MenuConst.MAIN_STAGE)
			{
				if(loop)
					menu.selectMain = MenuConst.MAIN_END;
			}
			else
				menu.selectMain --;
			break;
		}
		case KeyAction.MOVE_DOWN:
		{
			// Down at MAIN_END either wraps to MAIN_STAGE or stays put.
			if(menu.selectMain == MenuConst.MAIN_END)
			{
				if(loop)
					menu.selectMain = MenuConst.MAIN_STAGE;
			}
			else
				menu.selectMain ++;
			break;
		}
		}
	}
}
