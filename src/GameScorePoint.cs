using UnityEngine;

/// <summary>
/// Shows the score as up to nine digit sprites and counts the displayed value up toward the real
/// score over about three seconds, reporting once when the high or target score is passed.
/// </summary>
public class GameScorePoint : MonoBehaviour
{
	private GameScore parent;
	
    // スコアの表示桁数
	private const int ITEM_SCORE_POINT=9;
	// スコアの表示位置
	private Vector3[] POSITION_SCORE_POINT;
	// スコアの桁による位置
	private Vector3[] POSITION_SCORE_NUMBER;
	// スコアプレハブ
	public GameObject preScorePoint;
	// スコア
	private GameObject[] gScorePoint;
	// スコア
	private int score;
	// スコアプラス
	private int scorePlus;
	// 前回表示スコア
	private int bScore;
	// 現在表示スコア
	private int dispScore;
	// スコア差
	private int diffScore;
	// スコアの計算
	private bool bScorePlus;
	// 経過時間
	private int interval;
	// 時間
	private int time;
	// 前回時間
	private int bTime;
	// 前回のＳＥ発生時間
	private int bSeTime;
	// カウントアップ時間
	private const int SCORE_TIME=(3 * 1000);
	// カウントアップ音
	public AudioClip sound;
	// カウントアップ音の発生間隔
	private int INTERVAL_SE_TIME=80;
	// カウントアップ音の発生間隔
	private int INTERVAL_SE_TIME_SPEED	=120;
	// ハイスコアのタイトル
	private int hiTitle;
	// ハイスコア
	private int hiPoint;
	// ハイスコア更新
	private bool bOver;
	// モード：ハイスコアのタイトル
	private const int SCORE_HISCORE=0;
	// モード：目標スコア
	private const int SCORE_TARGET_POINT=1;
	// モード：ハイスコア
	private const int SCORE_HIGH_POINT=2;
	// スコア作業
	private int wSuji;
	// スコア作業
	private int wKeta;
	
    /// <summary>
    /// Awake this instance.
    /// </summary>	
	private void Awake()
	{
		POSITION_SCORE_POINT=new Vector3[]{
			new Vector3(6.88f,-0.45f,0.0f),new Vector3(6.96f,-0.45f,0.0f),new Vector3(7.04f,-0.45f,0.0f),
			new Vector3(7.12f,-0.45f,0.0f),new Vector3(7.20f,-0.45f,0.0f),new Vector3(7.28f,-0.45f,0.0f),
			new Vector3(7.36f,-0.45f,0.0f),new Vector3(7.44f,-0.45f,0.0f),new Vector3(7.52f,-0.45f,0.0f)
		};
		POSITION_SCORE_NUMBER=new Vector3[]{
			new Vector3(0.0f,0.0f,0.0f),new Vector3(-0.16f,0.0f,0.0f),new Vector3(-0.32f,0.0f,0.0f),
			new Vector3(-0.48f,0.0f,0.0f),new Vector3(-0.64f,0.0f,0.0f),new Vector3(-0.80f,0.0f,0.0f),
			new Vector3(-0.96f,0.0f,0.0f),new Vector3(-1.12f,0.0f,0.0f),new Vector3(-1.28f,0.0f,0.0f)
		};
		// Slot 0 is the ones digit; each higher digit sits 0.16 further left, so the number grows
		// leftward from a fixed right edge.
		gScorePoint=new GameObject[ITEM_SCORE_POINT];
		for(int a=0;a<ITEM_SCORE_POINT;a++){
			gScorePoint[a]=Instantiate(preScorePoint); 
			gScorePoint[a].transform.parent=transform;
			gScorePoint[a].transform.localPosition=POSITION_SCORE_NUMBER[a];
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
		if(bScorePlus){
			setScorePlus();
		}
	}
	
    /// <summary>
    /// Sets the parent.
    /// </summary>
    /// <param name="p">P.</param>	
	private void setParent(GameScore p)
	{
		parent=p;
	}
	
	/// <summary>
	/// Sets the hi title.
	/// </summary>
	/// <param name="t">T.</param>
	private void setHiTitle(int t)
	{
		hiTitle=t;
	}
	
	/// <summary>
	/// Sets the hi point.
	/// </summary>
	/// <param name="p">P.</param>
	private void setHiPoint(int p)
	{
		hiPoint=p;
	}
	
    /// <summary>
    /// Init this instance.
    /// </summary>	
	private void init()
	{
		setScore(0);
		bOver=false;
	}

    /// <summary>
    /// Sync this instance.
    /// </summary>	
	private void sync()
	{
		// Jumps the display straight to the real score and ends any count-up in progress.
		if(dispScore==score){
		}else{
			dispScore=score;
			setScore(dispScore);
			bScorePlus=false;
		}
	}
	
    /// <summary>
    /// Turn this instance.
    /// </summary>	
	private void turn()
	{
		bScorePlus=false;
	}
	
	/// <summary>
	/// Turns the half.
	/// </summary>
	/// <param name="s">S.</param>
	private void turnHalf(int s)
	{
		// Zero or negative gains are ignored, so the count-up only ever runs upward.
		if(0<s){
			scorePlus=s;	// スコアプラス
			score+=scorePlus;	// スコア更新
			bScorePlus=true;	// スコア計算開始
			
			// The timestamps are reset so the first frame's step and sound spacing are measured
			// from this gain, not from an older one.
			bTime=(int)(Time.time*1000.0f);
			bSeTime=bTime;
		}else{
		}
	}
	
    /// <summary>
    /// Stop this instance.
    /// </summary>	
	private void stop()
	{
		bScorePlus=false;
	}
	
    /// <summary>
    /// Restart this instance.
    /// </summary>	
	private void restart()
	{
		bScorePlus=true;
		bTime=(int)(Time.time*1000.0f);
		bSeTime=bTime;
	}
	
	/// <summary>
	/// Sets the score.
	/// </summary>
	/// <param name="s">S.</param>
	private void setScore(int s)
	{
		wSuji=s;
		wKeta=0;
		
		// Shifts the whole row right by 0.08 per missing digit; e.g. 12345 has five digits, so the
		// row uses POSITION_SCORE_POINT[4].
		for(int a=0;a<ITEM_SCORE_POINT;a++){
			wSuji/=10;
			if(wSuji==0){
				transform.localPosition=POSITION_SCORE_POINT[a];
				break;
			}
		}
		
		wSuji=s;
		
		// Zero needs its own branch, because the digit loop below stops at the first zero quotient
		// and would hide every slot.
		if(wSuji==0){
			gScorePoint[0].SendMessage("setImage",wSuji);
			gScorePoint[0].GetComponent<Renderer>().enabled=true;
			for(int a=1;a<ITEM_SCORE_POINT;a++){
				gScorePoint[a].GetComponent<Renderer>().enabled=false;
			}
		}else{
			for(int a=0;a<ITEM_SCORE_POINT;a++){
				
				// Once the remaining value reaches zero, the higher slots are hidden, so no
				// leading zeros are shown.
				if(wSuji==0){
					gScorePoint[a].GetComponent<Renderer>().enabled=false;
				}else{
					wKeta=wSuji%10;
					wSuji/=10;
					
					gScorePoint[a].SendMessage("setImage",wKeta);
					gScorePoint[a].GetComponent<Renderer>().enabled=true;
				}
			}
		}
	}
	
	/// <summary>
	/// Sets the score plus.
	/// </summary>
	private void setScorePlus()
	{
		if(dispScore<score){
		}else{
			bScorePlus=false;
			return;
		}
		
		time=(int)(Time.time*1000.0f);
		
		// スコアプラス
		diffScore=((time-bTime)*10000/SCORE_TIME*scorePlus/10000)+1;
		bTime=time;
		
		// スコアプラスの計算
		bScore=dispScore;
		dispScore+=diffScore;
		
		// Clamping stops the last step from overshooting the real score.
		if(score<=dispScore){
			dispScore=score;
		}
		
		if(bScore!=dispScore){
			setScore(dispScore);
			
			// When the game runs faster, sounds are spaced further apart (120 ms instead of 80).
			if(1.1f<Time.timeScale){
				interval=INTERVAL_SE_TIME_SPEED;
			}else{
				interval=INTERVAL_SE_TIME;
			}
			if(interval<=time-bSeTime){
				GetComponent<AudioSource>().PlayOneShot(sound);
				bSeTime=time;
			}
			
			// スコアオーバーの計算
			if(!bOver){
				// A high score must be beaten outright, while a target score counts as reached
				// when it is only equalled.
				if(hiTitle==SCORE_HISCORE){
					// ハイスコア更新
					if(hiPoint<dispScore){
						bOver=true;
						parent.setScoreOver();
					}
				}else{
					// 目標スコア更新
					if(hiPoint<=dispScore){
						bOver=true;
						parent.setScoreOver();
					}
				}
			}else{
			}
		}else{
		}
	}
}
