using UnityEngine;


/// <summary>
/// Three stacked menu frames, 1.2 apart, with exactly one shown as selected.
/// </summary>
public class GameStopWaku : MonoBehaviour
{
	
	// メニュー数
	private const int ITEM_STOP_WAKU=3;
	// メニューの表示位置
	private Vector3[] POSITION_STOP_WAKU;
	// 枠プレハブ
	public GameObject preStopWaku;
	// 枠
	private GameObject[] gStopWaku;
	// 選択メニュー
	private int selectStop;
	
	
    /// <summary>
    /// Awake this instance.
    /// </summary>	
	private void Awake()
	{
		POSITION_STOP_WAKU=new Vector3[]{
			new Vector3(0.0f,0.0f,0.0f),
			new Vector3(0.0f,-1.2f,0.0f),
			new Vector3(0.0f,-2.4f,0.0f)
		};
		
		gStopWaku=new GameObject[ITEM_STOP_WAKU];
		for(int a=0;a<ITEM_STOP_WAKU;a++){
			gStopWaku[a]=Instantiate(preStopWaku); 
			gStopWaku[a].transform.parent=transform;
			gStopWaku[a].transform.localPosition=POSITION_STOP_WAKU[a];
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

	private void init()
	{
		for(int a=0;a<ITEM_STOP_WAKU;a++){
			gStopWaku[a].SendMessage("init",a);
		}
	}
	private void setStopInAfter(int s)
	{
		selectStop=s;
		gStopWaku[selectStop].SendMessage("setWakuSelect");
	}

	/// <summary>
	/// Changes the select.
	/// </summary>
	/// <param name="s">The item.</param>
	private void changeSelect(int s)
	{
		// The old frame is cleared before the new one is set, so only one is highlighted.
		gStopWaku[selectStop].SendMessage("setWakuNormal");
		selectStop=s;
		gStopWaku[selectStop].SendMessage("setWakuSelect");
	}
}
