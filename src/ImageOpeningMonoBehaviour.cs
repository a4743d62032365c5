/*
 * ImageMonoBehaviour variant that holds the OpeningManager it receives through setManager.
 */
using UnityEngine;

public class ImageOpeningMonoBehaviour : ImageMonoBehaviour {
	protected OpeningManager manager;
	public ImageOpeningMonoBehaviour () {
		this.manager = null;
	}
	protected void setManager(OpeningManager m){
		this.manager = m;
	}
}
