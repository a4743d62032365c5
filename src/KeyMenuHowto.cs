using UnityEngine;

public class KeyMenuHowto : KeyAction
{			
	private MainDataMenu menu;

	private const float KEY_INTERVAL = 0.25f;

	public KeyMenuHowto(){}

	public void setData(CommonData d)
	{
		KeyUseData useData = new KeyUseData();
		useData.interval = KEY_INTERVAL;
		useData.bVertical = true;
		useData.bCancel = true;
		setData(d.dataKeyMouse,useData);
		menu = d.dataMenu;
	}

	/// <summary>
	/// Steps the how-to selection through HOWTO_START..HOWTO_END; at either end it only wraps when
	/// loop is true, otherwise it stays put.
	/// </summary>
	protected override void moveSelect(bool loop, int direction)
	{
		switch(direction)
		{
			case KeyAction.MOVE_UP:
			{
				// At the first entry Up either wraps to the last one or does nothing, so the index
				// never drops below HOWTO_START.
				if(menu.selectHowto == MenuConst.HOWTO_START)
				{
					if(loop)
						menu.selectHowto = MenuConst.HOWTO_END;
				}
				else
					menu.selectHowto --;
				break;
			}
			case KeyAction.MOVE_DOWN:
			{
				// At the last entry Down wraps to the first or stays, keeping the index within 0..6.
				if(menu.selectHowto == MenuConst.HOWTO_END)
				{
					if(loop)
						menu.selectHowto = MenuConst.HOWTO_START;
				}
				else
					menu.selectHowto ++;
				break;
			}
		}
	}
}
