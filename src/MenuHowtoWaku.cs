/*
 * One frame in the howto list. It keeps its index, switches between normal and selected art, and
 * sets its title image to its own index. It also plays an in or out animation chosen by that
 * index.
 */
using UnityEngine;

public class MenuHowtoWaku : ImageMonoBehaviour
{		
	/// <summary>
	/// Image numbers passed to setImage for the plain and highlighted frame.
	/// </summary>
	private int WAKU_NORMAL = 0;
	private int WAKU_SELECT = 1;
		
	private GameObject gTitle;
		
	private int index;
		
	public MenuHowtoWaku(){}

	void Awake()
	{
		// Declaring Awake here hides the base Awake, so the base one is called explicitly before
		// the title lookup.
		base.Awake();
		gTitle	= transform.Find("HowtoTitle").gameObject;
	}
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// index is 0 until this runs, so it has to arrive before init or the animations to pick the
	/// right title and clip.
	/// </summary>
	private void setIndex(int i)
	{ index = i; }
	
	private void init()
	{
		setWakuNormal();
		gTitle.SendMessage("setImage",index);
	}
	
	private void setWakuNormal()
	{ setImage(WAKU_NORMAL); }

	private void setWakuSelect()
	{ setImage(WAKU_SELECT); }
	
	private void startAnimeHowtoWakuIn()
	{
		// Clip names are numbered from 1, so index 0 plays menu_howto_waku_in1. Any index outside
		// 0 to 6 plays nothing.
		switch(index)
		{
		case 0:
			GetComponent<Animation>().Play("menu_howto_waku_in1");
			break;
		case 1:
			GetComponent<Animation>().Play("menu_howto_waku_in2");
			break;
		case 2:
			GetComponent<Animation>().Play("menu_howto_waku_in3");
			break;
		case 3:
			GetComponent<Animation>().Play("menu_howto_waku_in4");
			break;
		case 4:
			GetComponent<Animation>().Play("menu_howto_waku_in5");
			break;
		case 5:
			GetComponent<Animation>().Play("menu_howto_waku_in6");
			break;
		case 6:
			GetComponent<Animation>().Play("menu_howto_waku_in7");
			break;
		}
	}
	
	private void startAnimeHowtoWakuOut()
	{
		// Same mapping as the in animation: index 6 plays menu_howto_waku_out7.
		switch(index)
		{
		case 0:
			GetComponent<Animation>().Play("menu_howto_waku_out1");
			break;
		case 1:
			GetComponent<Animation>().Play("menu_howto_waku_out2");
			break;
		case 2:
			GetComponent<Animation>().Play("menu_howto_waku_out3");
			break;
		case 3:
			GetComponent<Animation>().Play("menu_howto_waku_out4");
			break;
		case 4:
			GetComponent<Animation>().Play("menu_howto_waku_out5");
			break;
		case 5:
			GetComponent<Animation>().Play("menu_howto_waku_out6");
			break;
		case 6:
			GetComponent<Animation>().Play("menu_howto_waku_out7");
			break;
		}
	}
}
