/*
 * Owns the seven frames of the howto list. It creates them in Awake and numbers them in Start. It
 * then passes init, highlight and in/out animation messages to one frame or to all of them.
 */
using UnityEngine;

public class MenuHowtoMenuWaku : MonoBehaviour
{
	private const int ITEM_HOWTO_MENU = 7;
	public  GameObject	preHowtoWaku;
	private GameObject	[]gHowtoWaku;
	
	public MenuHowtoMenuWaku(){}
	void Awake()
	{
		gHowtoWaku = new GameObject[ITEM_HOWTO_MENU]; 
		for(int i = 0; i < ITEM_HOWTO_MENU; i ++)
		{
			gHowtoWaku[i] = (GameObject)Instantiate(preHowtoWaku);			
			gHowtoWaku[i].transform.parent = transform;
			// Frames stack downward 0.7 apart. For example, frame 2 sits at y -1.08 - 1.4 = -2.48.
			gHowtoWaku[i].transform.position = new Vector3(-2.64f,-1.08f - i * 0.7f,0);
		}
	}
	
	// Use this for initialization
	void Start ()
	{
		for(int i = 0; i < ITEM_HOWTO_MENU; i ++)
		{ gHowtoWaku[i].SendMessage("setIndex",i); }
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	private void init()
	{
		for(int i = 0; i < ITEM_HOWTO_MENU; i ++)
			gHowtoWaku[i].SendMessage("init");
	}
	
	/// <summary>
	/// i comes from selectHowto, so it must lie in 0 to 6 to index the array.
	/// </summary>
	private void setWakuNormal(int i)
	{
		gHowtoWaku[i].SendMessage("setWakuNormal");
	}
	
	private void setWakuSelect(int i)
	{
		gHowtoWaku[i].SendMessage("setWakuSelect");
	}
		
	private void startAnimeWakuIn()
	{
		for(int i = 0; i < ITEM_HOWTO_MENU; i ++)
			gHowtoWaku[i].SendMessage("startAnimeHowtoWakuIn");
	}

	private void startAnimeWakuOut()
	{
		for(int i = 0; i < ITEM_HOWTO_MENU; i ++)
			gHowtoWaku[i].SendMessage("startAnimeHowtoWakuOut");
	}
}
