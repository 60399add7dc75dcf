/*
 * Turns what the rider's body touches into static flags that other scripts read. A completion
 * object routes to one of three delayed handlers, chosen by scene and daily mode. A Finish-tagged
 * object ends control, and any other collider outside a fixed exempt list registers a crash. Start
 * resets the flags because static fields keep their values across scene loads.
 */
using UnityEngine;

public class BodyTriggerCs : MonoBehaviour {
	#region variables
	public static bool finish;
	private bool  nextLevel;
	public static BodyTriggerCs mee;
	public static bool UserCreatedLevelComple;
	//For checking the current level is completed
	public static bool Islevelcompleted;
	//For Calling levelinfo -- completed part
	public static bool EditorlevelComplete=false;
	#endregion
	void Start ()
	{
		Islevelcompleted = false;
		finish = false;
		EditorlevelComplete = false;
		mee = this;
		coinEffectObject = GameObject.Find("coinParticlesEffect");
	}
	GameObject coinEffectObject;
	void OnTriggerEnter (Collider obj)
	{
		print ( obj.name + "  +++ lvl complete??" );
		if ( obj.name == "LevelComplete_End" || obj.name =="LevelComplete_End1") {
			print ( "lvl complete??" );
							Islevelcompleted = true;

						// Any scene other than LEVEL_USERS counts as an editor-made level; setting
						// EditorlevelComplete here also blocks the crash branch below for the rest
						// of the run.
						if ( Application.loadedLevelName != "LEVEL_USERS" ) {
							print ( "LevelCompleted" );
							EditorlevelComplete = true;
							// Invoke finds each handler by its string name after 3 seconds, so
							// renaming one of these methods breaks the call without a compile
							// error.
							Invoke ("Levelcomplete", 3f);
						} else {
							UserCreatedLevelComple = true;
							print ( Menu.Isdialymode + " is dailymode" );
						if ( Menu.Isdialymode ) {
							Invoke ("Dailymodecompleted", 3f);
						}
							else {
							Invoke ("Downloadedlevel", 3f);
						}
						}
		}
		// Finish only counts while no crash has happened; clearing isControllable stops rider
		// input.
		if ( obj.gameObject.tag == "Finish" && !Motorcycle_Controller.crash) {
			finish = true;
			Motorcycle_Controller.isControllable = false;			
		} 
		else if ( !Motorcycle_Controller.crash && !EditorlevelComplete ) {
			//Crash------
			if (obj.gameObject.tag != "Coin"  
			    && obj.name != "Head001" 
			    && obj.name != "Spine003" 
			    && obj.name != "LeftArm001" 
			    && obj.name != "Savepoint1" 
			    && obj.name != "RightArm001" 
			    && obj.tag != "Inventory"
			    && obj.tag != "Savepoint1") {

				// Reached only for colliders that are not body parts, coins, inventory items or
				// save points. Because this branch is skipped once crash is true,
				// Leveltarget.count rises by one per crash.
				Motorcycle_Controller.crash = true;
				Leveltarget.count++;
				print ("Now Crash :: "+obj.name);
			}
		}
	}
	//Old createlevel Completed Setup
	public void Levelcomplete(){
		print("tut completed 111  "+ TutorialCheck.inTutorialMoode );
		// Outside the tutorial, this shows the completion panel and hides the controls; every
		// child of both objects must carry a GUITexture.
		if ( !TutorialCheck.inTutorialMoode ) {
			MainView.mee.NewlevelCompletesetup.SetActive(true);
				foreach (Transform child in MainView.mee.NewlevelCompletesetup.transform)
					child.GetComponent<GUITexture>().enabled=true;
				GameObject controls=GameObject.Find("Controls");
				foreach (Transform child in controls.transform)
					child.GetComponent<GUITexture>().enabled=false;
		} else {
			// In the tutorial, the completion image and the yes button slide in and the backdrop
			// fades to 0.3 alpha over 1 second, after a 0.5 second delay.
			iTween.MoveTo(GameObject.Find("tutorcompleteimage").gameObject,iTween.Hash("y",0.352613,"time",1f,"delay",0.5,"easetype",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(GameObject.Find("createlvlyes").gameObject,iTween.Hash("y",0.26,"time",1f,"delay",0.5,"easetype",iTween.EaseType.easeOutExpo));
			iTween.FadeTo(GameObject.Find("createAlpha").gameObject,iTween.Hash("alpha",0.3f,"time",1f,"delay",0.5,"easetype",iTween.EaseType.easeOutExpo));
		}
	}
	void Update(){
		if(Input.GetMouseButtonDown(0)){
			clickcontrol(Input.mousePosition);
		}
	}
	
	void clickcontrol(Vector2 pos){
		if(Application.loadedLevelName=="TutorialScene"){
			if(GameObject.Find("createlvlyes")){
				if(GameObject.Find("createlvlyes").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
				{
					TutorialCheck.inTutorialMoode=false;
					MainView.nowinTestMode = false;
					// While it is true no crash can register.
					EditorlevelComplete=false;
					
					loading.levelname ="LevelEditor";
					
					Application.LoadLevel("Loading");
				}
			}
		}
	}

	public void Dailymodecompleted(){
		Application.LoadLevel ("Userlevelcomplete");
	}

	public void Downloadedlevel(){
		print("BodyTrigger Downloadedlevel existing complete");
		// The camera stops following and moves to the origin, so the completion panel sits over a
		// fixed view.
		Crashsetup.mee.NewlevelCompletesetup.SetActive(true);
		GameObject cam = GameObject.Find("Main Camera");
		cam.GetComponent<SmoothFollowCs>().enabled = false;
		cam.transform.position = Vector3.zero;
		GameObject controls=GameObject.Find("Controls");
		foreach (Transform child in controls.transform)
			child.GetComponent<GUITexture> ().enabled = false;
	}
}
