/*
 * Switches the guide image between normal, hover and game-end states and nudges it on hover. Awake
 * calls the base Awake before setting the two positions.
 */
using UnityEngine;

public class GameGuide : ImageMonoBehaviour
{
	private const int GUIDE_NORMAL = 0;
	private const int GUIDE_MOUSE_OVER = 1;
	private const int GUIDE_GAME_END = 2;
	
	private Vector3 POSITION_NORMAL;
	private Vector3 POSITION_MOUSE_OVER;
	
	void Awake()
	{
		base.Awake();
		
		POSITION_NORMAL = new Vector3(6.6f, -1.98f, 0);
		// Hovering shifts the guide 0.03 left and 0.03 up.
		POSITION_MOUSE_OVER = new Vector3(6.57f, -1.95f, 0);
	}
	
	// Use this for initialization
	void Start() {}
	// Update is called once per frame
	void Update() {}
	
	void init() {
		setImage(GUIDE_NORMAL);
	}
	
	void setMouseOver() {
		transform.localPosition = POSITION_MOUSE_OVER;
		setImage(GUIDE_MOUSE_OVER);
	}
	
	void setMouseRemove() {
		transform.localPosition = POSITION_NORMAL;
		setImage(GUIDE_NORMAL);
	}
	
	void over() {
		transform.localPosition = POSITION_NORMAL;
		setImage(GUIDE_NORMAL);
	}
	
	void endAfter() {
		transform.localPosition = POSITION_NORMAL;
		// Unlike over, this leaves the game-end image showing.
		setImage(GUIDE_GAME_END);
	}
}
