/*
 * Routes timer commands to two child displays, TimeLimit and TimeTrable. init reaches both. turn
 * and turnTrable each start one and record which in bTrable, so later stop and restart calls go
 * only to the one started last.
 */
using UnityEngine;

public class GameTime : MonoBehaviour
{
	
	
	private GameObject gTimeLimit;
	private GameObject gTimeTrable;
	/// <summary>
	/// False after turn and true after turnTrable. It starts false, so a stop before any turn goes
	/// to TimeLimit.
	/// </summary>
	private bool bTrable;
	
    /// <summary>
    /// Awake this instance.
    /// </summary>	
	private void Awake()
	{
		gTimeLimit=transform.Find("TimeLimit").gameObject;
		gTimeTrable=transform.Find("TimeTrable").gameObject;
	}

    /// <summary>
    /// Start this instance.
    /// </summary>	
	private void Start()
	{
	}

    /// <summary>
    /// Update this instance.
    /// </summary>		
	private void Update()
	{
	}
	
	private void init(MainDataGame d)
	{
		gTimeLimit.SendMessage("init",d);
		gTimeTrable.SendMessage("init",d);
	}
	
	private void turn()
	{
		bTrable=false;
		gTimeLimit.SendMessage("turn");
	}
	
	private void turnTrable()
	{
		bTrable=true;
		gTimeTrable.SendMessage("turnTrable");
	}
	
	private void stop()
	{
		if(bTrable){
			gTimeTrable.SendMessage("stop");
		}else{
			gTimeLimit.SendMessage("stop");
		}
	}
	
	private void restart()
	{
		if(bTrable){
			gTimeTrable.SendMessage("restart");
		}else{
			gTimeLimit.SendMessage("restart");
		}
	}
}
