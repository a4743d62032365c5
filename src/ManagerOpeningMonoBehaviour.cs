/*
 * Base for opening objects that call back the OpeningManager received through setManager.
 */
using UnityEngine;

public class ManagerOpeningMonoBehaviour : MonoBehaviour {
	protected OpeningManager manager;
	public ManagerOpeningMonoBehaviour () {
		this.manager = null;
	}
	protected void setManager(OpeningManager m){
		this.manager = m;
	}
}
