using UnityEngine;

/// <summary>
/// A menu frame: image 0 is normal, 1 is selected, and its title image is the item index.
/// </summary>
public class GameStopWakuData : ImageMonoBehaviour
{
	
	private const int	WAKU_NORMAL=0;
	private const int	WAKU_SELECT=1;
	private GameObject gTitle;
	
    /// <summary>
    /// Awake this instance.
    /// </summary>	
	private new void Awake()
	{
		base.Awake();
		
		gTitle=transform.Find("StopWakuTitle").gameObject;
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
	
	private void init(int i)
	{
		setWakuNormal();
		gTitle.SendMessage("setImage",i);
	}
	
	private void setWakuNormal()
	{
		setImage(WAKU_NORMAL);
	}
	private void setWakuSelect()
	{
		setImage(WAKU_SELECT);
	}
}
