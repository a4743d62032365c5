/*
 * Builds one howto page. Awake spawns two base halves from one prefab and finds the name child.
 * setInit(i) then lays out both halves for page i and chooses the name image and its position.
 */
using UnityEngine;

public class MenuHowtoMain : MonoBehaviour
{
	public  GameObject preBase;
	private GameObject	gBase1;
	private GameObject	gBase2;
	private GameObject  gName;
	
	public MenuHowtoMain(){}

	void Awake()
	{
		gName = transform.Find("HowtoName").gameObject;
		
		// Both halves start from the same prefab. Calling setInit1 or setInit2 decides which image
		// set each one shows.
		gBase1 = (GameObject)Instantiate(preBase);			
		gBase1.transform.parent = transform;
		gBase1.transform.position = Vector3.zero;
		
		gBase2 = (GameObject)Instantiate(preBase);			
		gBase2.transform.parent = transform;
		gBase2.transform.position = Vector3.zero;	
	}
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
	
	private void setInit(int i)
	{
		int nImage = 0;
		Vector3 pImage = new Vector3();

		gBase1.SendMessage("setInit1",i);
		gBase2.SendMessage("setInit2",i);

		// Name images cycle 0, 1, 2 over pages 0 to 5, so page 4 uses image 1. Page 6 uses image 3
		// and sits further left, at x 6.5.
		switch(i)
		{
		case 0:
			nImage = 0;
			pImage.x = 7.26f;
			pImage.y = -3.6f;
			break;
		case 1:
			nImage = 1;
			pImage.x = 7.26f;
			pImage.y = -3.71f;
			break;
		case 2:
			nImage = 2;
			pImage.x = 7.26f;
			pImage.y = -3.76f;
			break;
		case 3:
			nImage = 0;
			pImage.x = 7.26f;
			pImage.y = -3.38f;
			break;
		case 4:
			nImage = 1;
			pImage.x = 7.26f;
			pImage.y = -4.05f;
			break;
		case 5:
			nImage = 2;
			pImage.x = 7.26f;
			pImage.y = -3.65f;
			break;
		case 6:
			nImage = 3;
			pImage.x = 6.5f;
			pImage.y = -3.75f;
			break;
		}
		
		gName.SendMessage("setImage",nImage);
		
		gName.transform.position = pImage;
	}
}
