/*
 * Runs the five main-menu entries. It creates them in a column, numbers them, highlights the
 * chosen one and plays the slide in and out animations on the parent. While the in animation
 * plays, LateUpdate clamps each entry at its staggered end position.
 */
using UnityEngine;

public class MenuMainWakuFrame : ManagerMenuMonoBehaviour
{
	private Vector3[] MENU_MAIN_LAST_POSITION;

	private const int ITEM_MAIN_MENU = 5;
	public  GameObject	preMainWaku;
	private GameObject	[]gMainWaku;
	
	private int selectMenu;
	
	public MenuMainWakuFrame(){}
	
	void Awake()
	{
		// End positions step right by 0.15 per row and down by 0.95, which gives a slanted column
		// ending at (1, -5).
		MENU_MAIN_LAST_POSITION = new Vector3[]{new Vector3(0.4f,-1.2f,0),
														new Vector3(0.55f,-2.15f,0),
														new Vector3(0.7f,-3.1f,0),
														new Vector3(0.85f,-4.05f,0),
														new Vector3(1,-5,0)};

		gMainWaku = new GameObject[ITEM_MAIN_MENU]; 
		for(int i = 0; i < ITEM_MAIN_MENU; i ++)
		{
			gMainWaku[i] = (GameObject)Instantiate(preMainWaku);			
			gMainWaku[i].transform.parent = transform;
			// The start column sits at x -3 with rows 0.95 apart. init puts the entries back here
			// before each slide in.
			gMainWaku[i].transform.position = new Vector3(-3,-1.2f - i * 0.95f,0);
		}
	}
	
	// Use this for initialization
	void Start ()
	{
		for(int i = 0; i < ITEM_MAIN_MENU; i ++)
		{ gMainWaku[i].SendMessage("setIndex",i); }
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	void LateUpdate()
	{
		if(GetComponent<Animation>().IsPlaying("menu_main_waku_in"))
		{
			for(int i = 0; i < ITEM_MAIN_MENU; i ++)
			{
				// LateUpdate runs after the animation has moved the entries. Once an entry reaches
				// its target x it is pinned there, so entry 0 stops at x 0.4.
				if(gMainWaku[i].transform.position.x >= MENU_MAIN_LAST_POSITION[i].x)
				{
					gMainWaku[i].transform.position = MENU_MAIN_LAST_POSITION[i];
				}
			}
		}
	}
	
	private void init()
	{
		for(int i = 0; i < ITEM_MAIN_MENU; i ++)
		{
			gMainWaku[i].SendMessage("init");
			gMainWaku[i].transform.position = new Vector3(-3,-1.2f - i * 0.95f,0);
		}
	}
	
	private void setStartAfter(int s)
	{
		selectMenu = s;
		gMainWaku[selectMenu].SendMessage("setWakuSelect");
	}
	
	private void changeSelect(int s)
	{
		// selectMenu must hold the last highlighted entry, so setStartAfter has to run before the
		// first changeSelect.
		gMainWaku[selectMenu].SendMessage("setWakuNormal");
		selectMenu = s;
		gMainWaku[selectMenu].SendMessage("setWakuSelect");
	}
	
	private void startAnimeWakuIn()
	{ GetComponent<Animation>().Play("menu_main_waku_in"); }
	
	private void startAnimeWakuOut()
	{ GetComponent<Animation>().Play("menu_main_waku_out"); }
}
