/*
 * One main-menu entry. It sets its title art by index and switches the frame, an entry-specific
 * image and a bowl image between normal and selected.
 */
using UnityEngine;

public class MenuMainWaku : ImageMonoBehaviour
{		
	private int WAKU_NORMAL = 0;
	private int WAKU_SELECT = 1;
		
	private GameObject gTitle;
	private GameObject gEiji;
	private GameObject gBowl;
		
	private int index;
		
	public MenuMainWaku(){}
	
	void Awake()
	{
		base.Awake();
		gTitle	= transform.Find("MainTitle").gameObject;
		gEiji	= transform.Find("MainEiji").gameObject;
		gBowl	= transform.Find("MainBowl").gameObject;
	}
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	private void setIndex(int i)
	{ index = i; }
	
	private void init()
	{
		setWakuNormal();
		gTitle.SendMessage("setImage",index);
	}
	
	private void setWakuNormal()
	{ 
		setImage(WAKU_NORMAL); 
		gEiji.SendMessage("setImage",index);
		gBowl.SendMessage("setImage",WAKU_NORMAL);
	}
	
	private void setWakuSelect()
	{ 
		setImage(WAKU_SELECT); 
		// The selected entry image is offset by five. For example, entry 2 shows image 2 when
		// normal and image 7 when selected.
		gEiji.SendMessage("setImage",index + 5);
		gBowl.SendMessage("setImage",WAKU_SELECT);
	}
}
