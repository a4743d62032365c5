/*
 * Looks up its "EndLoseMessageData" child in Awake and passes setImage on to it. changeRotation
 * moves itself and that child to two fixed offsets that are set in Start.
 */
using UnityEngine;

public class GameEndLoseMessage : MonoBehaviour {
	GameObject	gLoseMessage;

	Vector3		POSITION_ROTATION;
	Vector3		POSITION_MESSAGE;

	void Awake() {
		gLoseMessage	= transform.Find( "EndLoseMessageData" ).gameObject;
	}

	// Use this for initialization
	void Start () {
		POSITION_ROTATION	= new Vector3( 3.65f, -0.25f, 0 );
		POSITION_MESSAGE	= new Vector3( -0.25f, 0.25f, 0 );
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void setImage( int i ) {
		gLoseMessage.SendMessage( "setImage", i );
	}

	/// <summary>
	/// If this runs before Start, both positions are still zero vectors.
	/// </summary>
	void changeRotation() {
		transform.localPosition	= POSITION_ROTATION;
		gLoseMessage.transform.localPosition	= POSITION_MESSAGE;
	}

}
