/*
 * Clicking this object's collider asks the level-selection screen to open the upgrade page for the
 * focused level.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour {
	public Camera _uiCamera;
	void OnMouseDown () {
		Debug.Log("nameOflevel:"+gameObject.name);
		LevelSelection_BikeMaster.mee.OpenUpgrade();
		
	}
}
