using UnityEngine;

/// <summary>
/// Shows how many more clear sweets are needed as up to two digit sprites, ones digit first, with
/// tens 0.22 to the left.
/// </summary>
public class GameClearCount : MonoBehaviour
{
	
    // 残り件数の桁数
	private const int ITEM_CLEAR_COUNT=2;
	// 残り件数の桁による位置
	private Vector3[] POSITION_CLEAR_COUNT;
	// 残り件数プレハブ
	public GameObject preClearCount;
	// 残り件数
	private GameObject[] gClearCount;
	// 残り件数作業
	private int wSuji;
	// 残り件数の桁作業
	private int wKeta;
	
    /// <summary>
    /// Awake this instance.
    /// </summary>	
	private void Awake()
	{
		POSITION_CLEAR_COUNT=new Vector3[]{
			new Vector3(0.0f,0.0f,0.0f),
			new Vector3(-0.22f,0.0f,0.0f)
		};
		gClearCount=new GameObject[ITEM_CLEAR_COUNT];
		for(int a=0;a<ITEM_CLEAR_COUNT;a++){
			gClearCount[a]=Instantiate(preClearCount); 
			gClearCount[a].transform.parent=transform;
			gClearCount[a].transform.localPosition=POSITION_CLEAR_COUNT[a];
		}
	}
	
    /// <summary>
    /// Start this instance.
    /// </summary>	
	private void Start()
	{
	}
	
    /// <summary>
    /// Update this instance.
    /// </summary>	
	private void Update()
	{
	}
	
    /// <summary>
    /// Init the specified c.
    /// </summary>
    /// <param name="c">The clear count of the stage.</param>	
	private void init(int c)
	{
		setClearCount(c);
	}
	
    /// <summary>
    /// Shows the count left after this turn's cooking.
    /// </summary>
    /// <param name="c">The clear count.</param>	
	private void turnHalf(int c)
	{
		setClearCount(c);
	}
	
    /// <summary>
    /// Sets the clear count.
    /// </summary>
    /// <param name="c">The clear count.</param>	
	private void setClearCount(int c)
	{
		wSuji=c;
		
		// The ones digit always shows, so a cleared stage shows 0; a leading zero is hidden.
		for(int a=0;a<ITEM_CLEAR_COUNT;a++){
			if(a>0&&wSuji==0){
				gClearCount[a].GetComponent<Renderer>().enabled=false;
			}else{
				wKeta=wSuji%10;
				wSuji/=10;
				
				gClearCount[a].SendMessage("setImage",wKeta);
				gClearCount[a].GetComponent<Renderer>().enabled=true;
			}
		}
	}
}
