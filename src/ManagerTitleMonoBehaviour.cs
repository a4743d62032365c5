/*
 * Base for title objects that hold the TitleManager given by setManager.
 */
using UnityEngine;

public class ManagerTitleMonoBehaviour : MonoBehaviour {
	protected TitleManager manager;
	public ManagerTitleMonoBehaviour () {
	}
	protected void setManager(TitleManager m){
		this.manager = m;
	}
}
