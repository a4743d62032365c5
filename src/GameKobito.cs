/*
 * Relays each game phase from this object to five children it finds by name under its own
 * transform, using Unity SendMessage. The phases are init, start, turn, trouble turn, stop,
 * restart, over and end. The MainDataGame passed to init supplies the turn time, the lost array
 * and the end result, so init must run before turn, turnTrable, over or end. Not every child gets
 * every phase: the tumble child gets only turn, stop and restart.
 */
using UnityEngine;

public class GameKobito : MonoBehaviour {
	
	private MainDataGame		data;
	private GameObject			gKobitoNext;
	private GameObject			gKobitoNextTumble;
	private GameObject			gKobitoMiddle;
	private GameObject			gKobitoLost;
	private GameObject			gKobitoTrable;

	private void Awake() {
		
		data = null;
		// Each child is looked up by exact name among direct children; if one is missing, Find
		// returns null and reading gameObject throws.
		gKobitoNext = transform.Find("KobitoNext").gameObject;
		gKobitoNextTumble = transform.Find("KobitoNextTumble").gameObject;
		gKobitoMiddle = transform.Find("KobitoMiddle").gameObject;
		gKobitoLost = transform.Find("KobitoLost").gameObject;
		gKobitoTrable = transform.Find("KobitoTrable").gameObject;

	}

	private void Start() {
	}
	
	private void Update() {
	}
	
	private void init(MainDataGame d) {
		
		data = d;
		// The next and middle groups get the whole data object, the lost group only its lost
		// array, and the trouble child an argument-free init.
		gKobitoNext.SendMessage("init", data);
		gKobitoMiddle.SendMessage("init", data);
		gKobitoLost.SendMessage("init", data.lost);
		gKobitoTrable.SendMessage("init");
		
	}
	
	private void start() {
		
		gKobitoNext.SendMessage("start");
		gKobitoMiddle.SendMessage("start");
		
	}
	
	private void turn() {
		
		gKobitoNext.SendMessage("turn", data.time);
		gKobitoNextTumble.SendMessage("turn", data.time);
		gKobitoMiddle.SendMessage("turn", data.time);
		gKobitoLost.SendMessage("turn", data.time);
		
	}
	
	private void turnTrable() {
		
		gKobitoNext.SendMessage("turnTrable");
		gKobitoMiddle.SendMessage("turnTrable");
		// The lost group is sent an ordinary turn with the current time during trouble turns as
		// well.
		gKobitoLost.SendMessage("turn", data.time);
		gKobitoTrable.SendMessage("turnTrable");
		
	}
	
	private void stop() {
		
		gKobitoNext.SendMessage("stop");
		gKobitoNextTumble.SendMessage("stop");
		gKobitoMiddle.SendMessage("stop");
		gKobitoLost.SendMessage("stop");
		gKobitoTrable.SendMessage("stop");
		
	}
	
	private void restart() {
		
		gKobitoNext.SendMessage("restart");
		gKobitoNextTumble.SendMessage("restart");
		gKobitoMiddle.SendMessage("restart");
		gKobitoLost.SendMessage("restart");
		gKobitoTrable.SendMessage("restart");
		
	}
	
	private void over() {
		
		gKobitoNext.SendMessage("over");
		gKobitoMiddle.SendMessage("over");
		// On game over the lost group is also advanced with a normal turn.
		gKobitoLost.SendMessage("turn", data.time);
		
	}
	
	private void end() {
		
		// The end result goes only to the next and middle groups.
		gKobitoNext.SendMessage("end", data.endresult);
		gKobitoMiddle.SendMessage("end", data.endresult);
		
	}
	
}
