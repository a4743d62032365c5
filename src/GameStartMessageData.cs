using UnityEngine;

/// <summary>
/// Start message sprite; each image index has its own x offset, so it stays aligned.
/// </summary>
public class GameStartMessageData : ImageMonoBehaviour
{

    // メッセージの表示位置
	private Vector3[] POSITION_MESSAGE;
	
    /// <summary>
    /// Awake this instance.
    /// </summary>	
	private new void Awake()
	{
		base.Awake();
		
		POSITION_MESSAGE=new Vector3[]{
			new Vector3(3.22f,0.0f,0.0f),new Vector3(3.23f,0.0f,0.0f),
			new Vector3(2.83f,0.0f,0.0f)
		};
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
    /// Sets the image data.
    /// </summary>
    /// <param name="i">The index.</param>	
	private void setImageData(int i)
	{
		setImage(i);
		// The index must be 0 to 2, the size of POSITION_MESSAGE.
		transform.localPosition=POSITION_MESSAGE[i];
	}
}
