/*
 * Shows a timer sprite that init hides and turnTrable reveals while its animation runs, until
 * endTurnTrable hides it again. stop and restart pause the animation and resume it at the saved
 * position. setImageOnSound changes the frame and plays the clip.
 */
using UnityEngine;

public class GameTimeTrable : ImageMonoBehaviour
{
	
	private MainDataGame data;
	
	// ゲームタイマーアニメーション名
	private string ANIME_NAME;
	// アニメーション有効
	private bool	bAnime;
	// 経過時間
	private float	sTime;
	
	// ゲームタイマーアニメ音
	public AudioClip sound;
	
    /// <summary>
    /// Awake this instance.
    /// </summary>	
	private new void Awake()
	{
		base.Awake();
		
		ANIME_NAME="game_time_trable";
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
		GetComponent<Renderer>().enabled=false;
	}
	
	private void turnTrable()
	{
		GetComponent<Renderer>().enabled=true;
		CommonFunction.turnAnime(GetComponent<Animation>(),ANIME_NAME);
		GetComponent<Animation>().Play(ANIME_NAME);
		
		// The clip plays on turnTrable only when the scene is GAME_RETRABLE; in other scenes the
		// animation starts silently.
		if(data.scene==GameConst.GAME_RETRABLE){
			GetComponent<AudioSource>().PlayOneShot(sound);
		}else{
		}
	}
	
	private void endTurnTrable()
	{
		GetComponent<Renderer>().enabled=false;
	}
	
	private void stop()
	{
		// If the animation has already finished, nothing is saved and the following restart leaves
		// it stopped.
		if(GetComponent<Animation>().IsPlaying(ANIME_NAME)){
			bAnime=true;
			sTime=GetComponent<Animation>()[ANIME_NAME].time;
			GetComponent<Animation>().Stop(ANIME_NAME);
		}
	}
	
	private void restart()
	{
		if(bAnime){
			bAnime=false;
			GetComponent<Animation>()[ANIME_NAME].time=sTime;
			GetComponent<Animation>().Play(ANIME_NAME);
		}
	}
	
	/// <summary>
	/// Sets the image on sound.
	/// </summary>
	/// <param name="i">The index.</param>
	private void setImageOnSound(int i)
	{
		setImage(i);
		GetComponent<AudioSource>().PlayOneShot(sound);
	}
}
