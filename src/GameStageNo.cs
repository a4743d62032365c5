/*
 * Shows a stage number as up to two digit sprites made from a prefab in Awake. setStageNo displays
 * n+1, so stage index 0 reads as 1. Digits are filled from the ones place leftwards and unused
 * slots are hidden. The whole group is then shifted so one-digit and two-digit numbers sit at
 * different offsets.
 */
using UnityEngine;

public class GameStageNo : MonoBehaviour
{
	
    // ステージ番号の桁数
	private const int ITEM_STAGE_NO=2;
	// ステージ表示位置
	private Vector3[] POSITION_STAGE_NO;
	// ステージ番号の桁による位置
	private Vector3[] POSITION_STAGE_NUMBER;
	// ステージプレハブ
	public GameObject preStageNo;
	// ステージ
	private GameObject[] gStageNo;
	// ステージ番号
	private int wSuji;
	// ステージ番号作業
	private int wKeta;
	
    /// <summary>
    /// Awake this instance.
    /// </summary>	
	private void Awake()
	{
		POSITION_STAGE_NO=new Vector3[]{
			new Vector3(0.0f,0.0f,0.0f),
			new Vector3(0.11f,0.0f,0.0f)
		};
		POSITION_STAGE_NUMBER=new Vector3[]{
			new Vector3(0.0f,0.0f,0.0f),
			new Vector3(-0.22f,0.0f,0.0f)
		};
		gStageNo=new GameObject[ITEM_STAGE_NO];
		for(int a=0;a<ITEM_STAGE_NO;a++){
			gStageNo[a]=Instantiate(preStageNo); 
			gStageNo[a].transform.parent=transform;
			gStageNo[a].transform.localPosition=POSITION_STAGE_NUMBER[a];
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
    /// Sets the stage no.
    /// </summary>
    /// <param name="n">N.</param>	
	private void setStageNo(int n)
	{
		wSuji=n+1;
		wKeta=0;
		
		// Counts digits. For n=11 the value 12 becomes 0 on the second division, so a=1 picks the
		// 0.11 offset. A one-digit value breaks at a=0 and stays at the origin.
		for(int a=0;a<ITEM_STAGE_NO;a++){
			wSuji/=10;
			if(wSuji==0){
				transform.localPosition=POSITION_STAGE_NO[a];
				break;
			}
		}
		wSuji=n+1;
		
		for(int a=0;a<ITEM_STAGE_NO;a++){
			if(wSuji==0){
				gStageNo[a].GetComponent<Renderer>().enabled=false;
			}else{
				wKeta=wSuji%10;
				wSuji/=10;
				
				gStageNo[a].SendMessage("setImage",wKeta);
				gStageNo[a].GetComponent<Renderer>().enabled=true;
			}
		}
	}
}
