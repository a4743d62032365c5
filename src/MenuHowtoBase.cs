/*
 * Lays out one half of a howto page. setInit1 and setInit2 each place an image, a data panel and a
 * character for page i, using images 2i and 2i+1. A page therefore shows two stacked sets. Both
 * methods look up the children first, then take per-page y offsets and the character x from a
 * fixed table, while the image and data x values are shared.
 */
using UnityEngine;

public class MenuHowtoBase : MonoBehaviour
{		
	private GameObject gImage;
	private GameObject gData;
	private GameObject gCharacter;
	
	public MenuHowtoBase(){}

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	private void setInit1(int i)
	{
		Vector3 pImage = new Vector3();
		Vector3 pData = new Vector3();
		Vector3 pCharacter = new Vector3();
		
		// The child lookup must run first, because the three fields stay null until it does.
		setInit();
		pImage.x = 3.25f;
		pData.x = 3.15f;

		// An index outside 0 to 6 matches no case, which leaves the y values and the character
		// position at zero.
		switch(i)
		{
		case 0:
			pImage.y = -1.15f;
			pData.y = -2.4f;
			pCharacter.x = 7.14f;
			pCharacter.y = -2.32f;
			break;
		case 1:
			pImage.y = -1.4f;
			pData.y = -2.35f;
			pCharacter.x = 7.08f;
			pCharacter.y = -2.38f;
			break;
		case 2:
			pImage.y = -1.3f;
			pData.y = -2.7f;
			pCharacter.x = 7.1f;
			pCharacter.y = -2.45f;
			break;
		case 3:
			pImage.y = -1.15f;
			pData.y = -2.52f;
			pCharacter.x = 7.31f;
			pCharacter.y = -2.1f;
			break;
		case 4:
			pImage.y = -1.25f;
			pData.y = -2.7f;
			pCharacter.x = 7.08f;
			pCharacter.y = -2.73f;
			break;
		case 5:
			pImage.y = -1.25f;
			pData.y = -2.45f;
			pCharacter.x = 7.1f;
			pCharacter.y = -2.32f;
			break;
		case 6:
			pImage.y = -1.15f;
			pData.y = -2.45f;
			pCharacter.x = 7.0f;
			pCharacter.y = -2.45f;
			break;
		}
		
		// Image numbers interleave the two halves. For example, page 3 uses image 6 here and image
		// 7 in setInit2.
		gImage.SendMessage("setImage",i * 2);
		gData.SendMessage("setImage",i * 2);
		gCharacter.SendMessage("setImage",i * 2);
		
		gImage.transform.position = pImage;
		gData.transform.position = pData;
		gCharacter.transform.position = pCharacter;	
	}
	
	private void setInit2(int i)
	{
		Vector3 pImage = new Vector3();
		Vector3 pData = new Vector3();
		Vector3 pCharacter = new Vector3();
		
		setInit();
		pImage.x = 3.25f;
		pData.x = 3.15f;
		
		// The table has the same shape as in setInit1, but the y values lie lower. For example,
		// the page 0 image sits at -3.7 instead of -1.15, which places this set under the first.
		switch(i)
		{
		case 0:
			pImage.y = -3.7f;
			pData.y = -4.92f;
			pCharacter.x = 7.14f;
			pCharacter.y = -4.64f;
			break;
		case 1:
			pImage.y = -4.25f;
			pData.y = -5.28f;
			pCharacter.x = 7.08f;
			pCharacter.y = -4.62f;
			break;
		case 2:
			pImage.y = -4.1f;
			pData.y = -5.28f;
			pCharacter.x = 7.1f;
			pCharacter.y = -4.62f;
			break;
		case 3:
			pImage.y = -3.4f;
			pData.y = -4.92f;
			pCharacter.x = 7.14f;
			pCharacter.y = -4.62f;
			break;
		case 4:
			pImage.y = -4.55f;
			pData.y = -5.28f;
			pCharacter.x = 7.08f;
			pCharacter.y = -4.62f;
			break;
		case 5:
			pImage.y = -4.0f;
			pData.y = -5.28f;
			pCharacter.x = 6.95f;
			pCharacter.y = -4.47f;
			break;
		case 6:
			pImage.y = -4.0f;
			pData.y = -4.92f;
			pCharacter.x = 7.0f;
			pCharacter.y = -4.62f;
			break;
		}
		
		gImage.SendMessage("setImage",i * 2 + 1);
		gData.SendMessage("setImage",i * 2 + 1);
		gCharacter.SendMessage("setImage",i * 2 + 1);
		
		gImage.transform.position = pImage;
		gData.transform.position = pData;
		gCharacter.transform.position = pCharacter;	
	}
	
	/// <summary>
	/// Both setInit methods call this, so the name lookups repeat on every layout.
	/// </summary>
	private void setInit()
	{
		gImage = transform.Find("HowtoImage").gameObject;
		gData = transform.Find("HowtoData").gameObject;
		gCharacter = transform.Find("HowtoCharacter").gameObject;		
	}
}
