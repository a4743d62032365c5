using UnityEngine;

public class ImageMonoBehaviour : MonoBehaviour {

	public Sprite[] image;

	/// <summary>
	/// Requires a SpriteRenderer on the same object. Subclasses must call base.Awake.
	/// </summary>
	protected SpriteRenderer sr;		//sprite renderer

	//画面作成時の処理
	protected void Awake() {

		//SpriteRenderer
		sr = GetComponent<SpriteRenderer>();
	}

	//画像の切り替え
	//i 指定した番号の画像に切り替える
	protected void setImage(int i) {
		sr.sprite = image[i];
	}
}
