/*
 * Finish-line trigger that reacts only to a collider named "BikeCollisionBody". In editor mode, it
 * fires only while the editor level is not completed, re-enables the bike, and either advances the
 * tutorial in help mode or reports completion with this trigger's position. Outside the editor, it
 * ignores colliders tagged Opponent and reports a level clear.
 */
using UnityEngine;
using SimpleJSON;

public class LevelFinishTrigger : MonoBehaviour {


	public bool isEditor;
	void Start () {
	
	}

	void OnTriggerEnter2D(Collider2D colInfo)
	{
		if( isEditor ){
			// The isLevelCompleted guard stops repeat completions after the first, because
			// LevelEditorController sets that flag once a level completes.
			if(colInfo.name == "BikeCollisionBody" && !LevelEditorController.isLevelCompleted){
				
				BikeUpgrade.Instance.Bike.gameObject.SetActive(true);
				if(Tutorialhelp.Obj && Tutorialhelp.HelpMode)
				{
					Tutorialhelp.Helpcount++;
					Tutorialhelp.Obj.Nexthelp();
				}
				else{
					Debug.Log("NotifylevelClear");
					GameController.NotifyLevelComplete (this.transform.position);	
				}
			}
		}
		else{
			if (colInfo.name == "BikeCollisionBody" && colInfo.tag!="Opponent")
			{
				GameController.NotifylevelClear ();			
			}
		}
	}
}
