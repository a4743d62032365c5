using UnityEngine;

public class KeyMenuStage : KeyAction
{	
	private MainDataMenu menu;
	
	private const float KEY_INTERVAL = 0.25f;
	
	public KeyMenuStage(){}
	
	public void setData(CommonData d)
	{
		KeyUseData useData = new KeyUseData();
		useData.interval = KEY_INTERVAL;
		useData.bHorizontal = true;
		useData.bVertical = true;
		useData.bOK = true;
		useData.bCancel = true;
		setData(d.dataKeyMouse,useData);
		menu = d.dataMenu;
	}
	
	/// <summary>
	/// Stages form two columns of five: 0..4 on the left and 5..9 on the right, so index = column *
	/// 5 + row.
	/// </summary>
	protected override void moveSelect(bool loop, int direction)
	{
		switch(direction)
		{
			case KeyAction.MOVE_LEFT:
			{
				// On the left column Left only wraps to the same row on the right (for example 2 to
				// 7), and only when loop is set.
				if(menu.selectStage < 5)
				{
					if(loop)
						menu.selectStage += 5;
				}
				else
					menu.selectStage -= 5;
				break;
			}
			case KeyAction.MOVE_RIGHT:
			{
				// On the right column Right only wraps back to the same row on the left (for example
				// 7 to 2).
				if(menu.selectStage >= 5)
				{
					if(loop)
						menu.selectStage -= 5;
				}
				else
					menu.selectStage += 5;
				break;
			}

			case KeyAction.MOVE_UP:
			{
				// 0 and 5 are the top rows of each column, so Up wraps to the bottom of the same
				// column with +4 (for example 5 to 9).
				if(menu.selectStage == 0 || 
				   menu.selectStage == 5)
				{
					if(loop)
						menu.selectStage += 4;
				}
				else
					menu.selectStage --;
				break;
			}
			case KeyAction.MOVE_DOWN:
			{
				// 4 and 9 are the bottom rows, so Down wraps to the top of the same column with -4
				// (for example 9 to 5).
				if(menu.selectStage == 4 || 
				   menu.selectStage == 9)
				{
					if(loop)
						menu.selectStage -= 4;
				}
				else
					menu.selectStage ++;
				break;
			}
		}
	}
}
