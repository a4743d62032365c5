/*
 * Passes game-flow calls on to thirteen child objects found by name, using SendMessage so that
 * each child handles a message by its method name. Every relay uses references cached in Awake, so
 * Awake must run first. init, turn, stop and restart go to all children. gameStart and end reach
 * four children, turnHalf reaches two, and changeFood reaches only the belt. turnTrable and over
 * are mixed: some children get the special message and the rest get a plain turn.
 */
using UnityEngine;

public class GameFood : MonoBehaviour {
	/// <summary>
	/// Each of these cached children stays null until Awake assigns it.
	/// </summary>
	GameObject	gFoodNext;
	GameObject	gFoodNextTumble;
	GameObject	gFoodBelt;
	GameObject	gFoodStockToCook;
	GameObject	gFoodBeltToCook;
	GameObject	gFoodStock;
	GameObject	gFoodBeltToStock;
	GameObject	gFoodLost;
	GameObject	gFoodMiddle;
	GameObject	gFoodCookToMiddle;
	GameObject	gFoodMiddleToNext;
	GameObject	gFoodBlackCat;
	GameObject	gFoodTrable;

	/// <summary>
	/// Every Find throws if its child is missing, so the child names here must match the hierarchy
	/// exactly, including "FoodTrableWitch", which differs from its field name.
	/// </summary>
	void Awake() {
		gFoodNext					= transform.Find( "FoodNext" ).gameObject;
		gFoodNextTumble				= transform.Find( "FoodNextTumble" ).gameObject;
		gFoodBelt					= transform.Find( "FoodBelt" ).gameObject;
		gFoodStockToCook			= transform.Find( "FoodStockToCook" ).gameObject;
		gFoodBeltToCook				= transform.Find( "FoodBeltToCook" ).gameObject;
		gFoodStock					= transform.Find( "FoodStock" ).gameObject;
		gFoodBeltToStock			= transform.Find( "FoodBeltToStock" ).gameObject;
		gFoodLost					= transform.Find( "FoodLost" ).gameObject;
		gFoodMiddle					= transform.Find( "FoodMiddle" ).gameObject;
		gFoodCookToMiddle			= transform.Find( "FoodCookToMiddle" ).gameObject;
		gFoodMiddleToNext			= transform.Find( "FoodMiddleToNext" ).gameObject;
		gFoodBlackCat				= transform.Find( "FoodBlackCat" ).gameObject;
		gFoodTrable					= transform.Find( "FoodTrableWitch" ).gameObject;
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// The same MainDataGame value goes to every child in field order. SendMessage calls each
	/// receiver at once, so children are set up strictly in this sequence.
	/// </summary>
	void init( MainDataGame d ) {
		gFoodNext					.SendMessage( "init", d );
		gFoodNextTumble				.SendMessage( "init", d );
		gFoodBelt					.SendMessage( "init", d );
		gFoodStockToCook			.SendMessage( "init", d );
		gFoodBeltToCook				.SendMessage( "init", d );
		gFoodStock					.SendMessage( "init", d );
		gFoodBeltToStock			.SendMessage( "init", d );
		gFoodLost					.SendMessage( "init", d );
		gFoodMiddle					.SendMessage( "init", d );
		gFoodCookToMiddle			.SendMessage( "init", d );
		gFoodMiddleToNext			.SendMessage( "init", d );
		gFoodBlackCat				.SendMessage( "init", d );
		gFoodTrable					.SendMessage( "init", d );
	}

	/// <summary>
	/// Only the stock, belt-to-stock, middle and black-cat children get gameStart. The other nine
	/// receive no start signal here.
	/// </summary>
	void gameStart() {
		gFoodBeltToStock			.SendMessage( "gameStart" );
		gFoodStock					.SendMessage( "gameStart" );
		gFoodMiddle					.SendMessage( "gameStart" );
		gFoodBlackCat				.SendMessage( "gameStart" );
	}

	/// <summary>
	/// With default SendMessage options, Unity logs an error when a child has no matching method,
	/// so each child is expected to handle turn.
	/// </summary>
	void turn() {
		gFoodNext					.SendMessage( "turn" );
		gFoodNextTumble				.SendMessage( "turn" );
		gFoodBelt					.SendMessage( "turn" );
		gFoodStockToCook			.SendMessage( "turn" );
		gFoodBeltToCook				.SendMessage( "turn" );
		gFoodStock					.SendMessage( "turn" );
		gFoodBeltToStock			.SendMessage( "turn" );
		gFoodLost					.SendMessage( "turn" );
		gFoodMiddle					.SendMessage( "turn" );
		gFoodCookToMiddle			.SendMessage( "turn" );
		gFoodMiddleToNext			.SendMessage( "turn" );
		gFoodBlackCat				.SendMessage( "turn" );
		gFoodTrable					.SendMessage( "turn" );
	}

	/// <summary>
	/// Next, next-tumble, belt, middle-to-next and gFoodTrable receive turnTrable. The other eight
	/// still get an ordinary turn, so the stock, cook, lost and black-cat paths keep advancing
	/// during this variant.
	/// </summary>
	void turnTrable() {
		gFoodNext					.SendMessage( "turnTrable" );
		gFoodNextTumble				.SendMessage( "turnTrable" );
		gFoodBelt					.SendMessage( "turnTrable" );
		gFoodStockToCook			.SendMessage( "turn" );
		gFoodBeltToCook				.SendMessage( "turn" );
		gFoodStock					.SendMessage( "turn" );
		gFoodBeltToStock			.SendMessage( "turn" );
		gFoodLost					.SendMessage( "turn" );
		gFoodMiddle					.SendMessage( "turn" );
		gFoodCookToMiddle			.SendMessage( "turn" );
		gFoodMiddleToNext			.SendMessage( "turnTrable" );
		gFoodBlackCat				.SendMessage( "turn" );
		gFoodTrable					.SendMessage( "turnTrable" );
	}

	/// <summary>
	/// Only the two to-cook children take a half step. Every other child is left untouched.
	/// </summary>
	void turnHalf() {
		gFoodStockToCook			.SendMessage( "turnHalf" );
		gFoodBeltToCook				.SendMessage( "turnHalf" );
	}

	/// <summary>
	/// Every child is halted, in the same order as init.
	/// </summary>
	void stop() {
		gFoodNext					.SendMessage( "stop" );
		gFoodNextTumble				.SendMessage( "stop" );
		gFoodBelt					.SendMessage( "stop" );
		gFoodStockToCook			.SendMessage( "stop" );
		gFoodBeltToCook				.SendMessage( "stop" );
		gFoodStock					.SendMessage( "stop" );
		gFoodBeltToStock			.SendMessage( "stop" );
		gFoodLost					.SendMessage( "stop" );
		gFoodMiddle					.SendMessage( "stop" );
		gFoodCookToMiddle			.SendMessage( "stop" );
		gFoodMiddleToNext			.SendMessage( "stop" );
		gFoodBlackCat				.SendMessage( "stop" );
		gFoodTrable					.SendMessage( "stop" );
	}

	/// <summary>
	/// Like stop, this reaches all thirteen children in field order.
	/// </summary>
	void restart() {
		gFoodNext					.SendMessage( "restart" );
		gFoodNextTumble				.SendMessage( "restart" );
		gFoodBelt					.SendMessage( "restart" );
		gFoodStockToCook			.SendMessage( "restart" );
		gFoodBeltToCook				.SendMessage( "restart" );
		gFoodStock					.SendMessage( "restart" );
		gFoodBeltToStock			.SendMessage( "restart" );
		gFoodLost					.SendMessage( "restart" );
		gFoodMiddle					.SendMessage( "restart" );
		gFoodCookToMiddle			.SendMessage( "restart" );
		gFoodMiddleToNext			.SendMessage( "restart" );
		gFoodBlackCat				.SendMessage( "restart" );
		gFoodTrable					.SendMessage( "restart" );
	}

	/// <summary>
	/// This follows the turnTrable split, except that gFoodMiddle also gets over. Six children
	/// receive over, while the other seven still get turn.
	/// </summary>
	void over() {
		gFoodNext					.SendMessage( "over" );
		gFoodNextTumble				.SendMessage( "over" );
		gFoodBelt					.SendMessage( "over" );
		gFoodStockToCook			.SendMessage( "turn" );
		gFoodBeltToCook				.SendMessage( "turn" );
		gFoodStock					.SendMessage( "turn" );
		gFoodBeltToStock			.SendMessage( "turn" );
		gFoodLost					.SendMessage( "turn" );
		gFoodMiddle					.SendMessage( "over" );
		gFoodCookToMiddle			.SendMessage( "turn" );
		gFoodMiddleToNext			.SendMessage( "over" );
		gFoodBlackCat				.SendMessage( "turn" );
		gFoodTrable					.SendMessage( "over" );
	}

	/// <summary>
	/// This mirrors gameStart: the same four children receive end, in the same order.
	/// </summary>
	void end() {
		gFoodBeltToStock			.SendMessage( "end" );
		gFoodStock					.SendMessage( "end" );
		gFoodMiddle					.SendMessage( "end" );
		gFoodBlackCat				.SendMessage( "end" );
	}

	/// <summary>
	/// setFood is sent with no argument, and only to gFoodBelt.
	/// </summary>
	void changeFood() {
		gFoodBelt					.SendMessage( "setFood" );
	}
}
