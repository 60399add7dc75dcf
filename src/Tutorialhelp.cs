/*
 * Runs a step-by-step tutorial overlay for the level editor. When HelpMode is on, Start schedules
 * locking of the toolbar buttons and the inventory scroll, then shows the first tip; each later
 * Nexthelp call reads the static Helpcount to pick a tip image, its position and arrow. ShowHelp
 * draws a tip by swapping the sprite from TutSprite and rotating or hiding the arrow, and the
 * small public methods re-enable single buttons as the tutorial moves on.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class Tutorialhelp : MonoBehaviour {

	public static bool HelpMode= true;
	
	public GameObject Objlistpar;
	public GameObject Themeslistpar;
	public GameObject Inventorybtn;
	public GameObject Themebtn;
	public GameObject Scorebar;
	public GameObject Inventorylist;
	public GameObject Snapbtn;
	public GameObject Themesbtn;
	public GameObject Endpointbtn;
	public GameObject Startpointbtn;
	public GameObject Testlevelbtn;
	public InventoryList _Inventlist;
	public MainView _mainview;
	/// <summary>
	/// Only reset in Awake and read in Nexthelp; this class never advances it, so callers set it
	/// before each Nexthelp call.
	/// </summary>
	public static int Helpcount;
	public static Tutorialhelp Obj;
	public GameObject Help_images;
	public GameObject HelpHolder;
	public GameObject Arrow;
	public GameObject okBtn;
	public static int HelpNum =0;
	public static int Xpos=0;
	public static int Ypos=0;
	public string Allimages= "***********imgs****"; 

	void Awake()
	{
		HelpHolder.SetActive(false);
		Obj = this;
		if(HelpMode)
		{
			Helpcount = 0;
		}
	    
	}

	void Start () 
	{
		if(HelpMode)
		{
			Help_images.SetActive(false);
			// Button locking and Checknow both fire after 1s, the scroll lock after 2s.
			Invoke("Disablescrollbar",2f);
			Invoke("Disableallbtns",1f);
			Invoke("Checknow",1f);
		}

	}
	public void Nexthelp()
	{
		Debug.Log("help count " + Helpcount);
		// Steps outside 1 to 8 do nothing; steps 4 and 5 reuse whatever Xpos and Ypos were last
		// set, (-383, 107) when step 3 came just before.
		switch(Helpcount)
		{
			case 1:
				HelpHolder.SetActive(false);
				break;
			case 2:
				HelpHolder.SetActive(false);
				HelpNum =2;
				Xpos = -401;
				Ypos = 119;
				Invoke("CallAfterDlay",0.5f);
				break;
			case 3:
				HelpNum =2;
				Xpos = -383;
				Ypos = 107;
				ShowHelp(HelpNum,0,0,4);
				break;
			case 4:
				HelpNum = 3;
				Invoke("CallAfterDlay",0.5f);
				break;
			case 5:
				HelpNum =4;
				Invoke("CallAfterDlay",0.5f);
				break;
			case 6:
				HelpNum =5;
				Xpos = 0;
				Ypos = 0;
				Invoke("CallAfterDlay",0.5f);
				break;
			case 7:
				HelpNum =6;
				HelpHolder.SetActive(false);
				break;
			case 8:
				HelpNum=7;
				Invoke("CallAfterDlay",0.5f);
				okBtn.SetActive(true);
				break;
		}
	}
	/// <summary>
	/// Direction 5 places the tip image at the stored position and leaves the arrow hidden.
	/// </summary>
	void CallAfterDlay()
	{
		ShowHelp (HelpNum, Xpos, Ypos, 5);
	}
	public void gotoEditor()
	{
		AllMenuController_BikeMaster.startwithPage = 2;
		loading.LoadTheLevel("MENU_BIKEMASTER");
	}
	public void ShowHelp(int HelpNum,float xpos=0,float ypos=0,int direction = 4)
    {
		HelpHolder.SetActive(true);
        // HelpNum is one-based: tip 1 uses tutImages[0], and 0 would index out of range.
        Help_images.GetComponent<Image>().sprite = Help_images.GetComponent<TutSprite>().tutImages[HelpNum-1];
        Help_images.SetActive(true);
		Arrow.transform.localPosition = new Vector3 (xpos, ypos, 0);
		// The arrow starts hidden and is shown only for directions 0 to 3, each with its own
		// rotation.
		Arrow.SetActive (false);

		if (direction == 5) {
			Help_images.transform.localPosition = new Vector3 (xpos, ypos, 0);
		}

		switch (direction) {
		case 0://top arrow

			Arrow.transform.localEulerAngles = new Vector3 (0, 0, 180);
			Arrow.SetActive (true);
			break;
		case 1://right arrow

			Arrow.transform.localEulerAngles = new Vector3 (0, 0, 90);
			Arrow.SetActive (true);
			break;
		case 2://bottom arrow

			Arrow.transform.localEulerAngles = new Vector3 (0, 0, 0);
			Arrow.SetActive (true);
			break;
		case 3://left arrow
			
			Arrow.transform.localEulerAngles = new Vector3 (0, 0, 270);
			Arrow.SetActive (true);
			break;

		case 4://no arrow
			Arrow.SetActive (false);
			break;
		
		}
    }


	public void Disableallbtns()
	{
		// Only the Button components are disabled, so the controls stay visible but ignore clicks.
		Inventorybtn.GetComponent<Button>().enabled =false;
		Snapbtn.GetComponent<Button> ().enabled = false;
		Themebtn.GetComponent<Button>().enabled =false;
		Endpointbtn.GetComponent<Button>().enabled = false;
		Testlevelbtn.GetComponent<Button>().enabled = false;
		foreach(Transform child in Objlistpar.transform)      
		{
			if(child.name =="InventoryObj")
			{
				child.GetComponent<Button>().enabled = false;
			}
		}

		// First tip, with the top arrow at (-579, 72).
		ShowHelp(1,-579,72,0);

	}
	void Checknow()
	{
		// InventoryObj children become clickable; every other child of the list is locked.
		foreach(Transform child in Objlistpar.transform)      
		{
			if(child.name =="InventoryObj")
			{
				child.GetComponent<Button>().enabled = true;
			}
			else
			{
				child.GetComponent<Button>().enabled = false;
			}
		}
	}
	void Disablescrollbar()
	{
		Inventorylist.GetComponent<ScrollRect>().enabled = false;
	}
	public void Disableobjbutton()
	{
		foreach(Transform child in Objlistpar.transform)      
		{
			if(child.name =="InventoryObj")
			{
				child.GetComponent<Button>().enabled = false;
			}
		}
		Inventorybtn.GetComponent<Button>().enabled =false;
	}
	public void Enableendpoint()
	{
		Endpointbtn.GetComponent<Button>().enabled = true;
	}
	public void HideRTController()
	{
		Enableendpoint();
	}
	public void DisbleStartPoint()
	{
		Startpointbtn.GetComponent<Button>().enabled = false;
	}

	// Update is called once per frame
	void Update () 
	{
	}
}
