/*
 * Draws the remaining time as four sprites: minute digit, colon, tens of seconds and ones of
 * seconds. Each countTime call moves one unit from data.time to data.timeelapse and redraws them.
 * stop saves the playing position of the animation, and restart resumes from it.
 */
using UnityEngine;

public class GameTimeLimit : MonoBehaviour
{
	
	private MainDataGame data;
	

	// 数値コロン表示番号
	private const int	TIME_COLON=10;
	
	// 残り時間の表示数
	private const int	ITEM_TIME_LIMIT=4;
	// 残り時間の表示位置
	private Vector3[] POSITION_TIME_LIMIT;
	// 残り時間プレハブ
	public GameObject preTimeLimit;
	// 残り時間
	private GameObject[] gTimeLimit;
	
	// 時間アニメーション名
	private string ANIME_NAME;
	// アニメーション有効
	private bool	bAnime;
	// 経過時間
	private float	sTime;
	
    /// <summary>
    /// Awake this instance.
    /// </summary>	
	private void Awake()
	{
		POSITION_TIME_LIMIT=new Vector3[]{
			new Vector3(0.0f,0.0f,0.0f),
			new Vector3(0.24f,0.0f,0.0f),
			new Vector3(0.48f,0.0f,0.0f),
			new Vector3(0.76f,0.0f,0.0f)
		};
		gTimeLimit=new GameObject[ITEM_TIME_LIMIT];
		for(int a=0;a<ITEM_TIME_LIMIT;a++){
			gTimeLimit[a]=Instantiate(preTimeLimit); 
			gTimeLimit[a].transform.parent=transform;
			gTimeLimit[a].transform.localPosition=POSITION_TIME_LIMIT[a];
		}
		
		ANIME_NAME="game_time";
		bAnime=false;
		sTime=0.0f;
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
	
	private void init(MainDataGame d)
	{
		data=d;
		setTimeLimit(data.time);
	}
	
	private void turn()
	{
		CommonFunction.turnAnime(GetComponent<Animation>(),ANIME_NAME);
	}
	
	private void stop()
	{
		if(GetComponent<Animation>().IsPlaying(ANIME_NAME)){
			bAnime=true;
			sTime=GetComponent<Animation>()[ANIME_NAME].time;
			GetComponent<Animation>().Stop(ANIME_NAME);
		}
	}
	
	private void restart()
	{
		// Resumes only when stop caught the animation playing; otherwise restart does nothing.
		if(bAnime){
			bAnime=false;
			GetComponent<Animation>()[ANIME_NAME].time=sTime;
			GetComponent<Animation>().Play(ANIME_NAME);
		}
	}
	
	private void countTime()
	{
		data.time--;
		data.timeelapse++;
		setTimeLimit(data.time);
	}
	
	private void setTimeLimit(int s)
	{
		int wSuji;
		int wKeta;
		
		int wSuji1;
		int wKeta1;
		int wKeta2;
		int wKeta3;
		
		// The digits always come from data.time. For example, 95 gives minute 1 and seconds 35, so
		// tens 3 and ones 5.
		wSuji=data.time/60;
		wSuji1=data.time-(wSuji*60);
		wKeta2=wSuji1/10;
		wKeta3=wSuji1%10;
		
		// Each color set spans 11 images, digits 0 to 9 plus the colon at 10. The danger range
		// therefore adds 22 and the attention range adds 11. If 95 fell in the danger range, the
		// sprites would get 23, 32, 25 and 27.
		if(data.time<=GameConst.TIME_DANGER){
			wKeta=wSuji+22;
			wKeta1=TIME_COLON+22;
			wKeta2+=22;
			wKeta3+=22;
		}else if(data.time<=GameConst.TIME_ATTENTION){
			wKeta=wSuji+11;
			wKeta1=TIME_COLON+11;
			wKeta2+=11;
			wKeta3+=11;
		}else{
			wKeta=wSuji;
			wKeta1=TIME_COLON;
			wKeta2+=0;
			wKeta3+=0;
		}
		
		gTimeLimit[0].SendMessage("setImage",wKeta);
		gTimeLimit[1].SendMessage("setImage",wKeta1);
		gTimeLimit[2].SendMessage("setImage",wKeta2);
		gTimeLimit[3].SendMessage("setImage",wKeta3);
	}
}
