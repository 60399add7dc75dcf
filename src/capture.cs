/*
 * Saves up to two PNG screenshots of a screen strip into a static array for later display, cleared
 * by Resetcapture.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class capture : MonoBehaviour {
	string Path1;
	public GUITexture[] Photo;
	public Texture2D[] tex =new Texture2D[10];
	static int Count=0;
	public static byte[][] Photosarray = new byte[10][];
	public static capture Mee;
	// Use this for initialization
	void Start () 
	{
		Mee =this;
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	public IEnumerator Capturedata1(bool Snap = false)
	{
			// Count rises before use, so shots fill slots 1 and 2; later calls do nothing until
			// reset.
			if(Count < 2)
			{
				Count++;
				
				print("Count"+Count);
				tex[Count] = new Texture2D(Mathf.CeilToInt(Screen.width /1.75f),Mathf.CeilToInt(Screen.height),TextureFormat.RGB24,false,false);
				// Reading after the frame renders; at 1920 wide the strip starts at x 480.
				yield return new WaitForEndOfFrame();
				tex[Count].ReadPixels(new Rect(Screen.width/4,0,Screen.width /1.75f,Screen.height),0,0);
				tex[Count].Apply();
				Photosarray[Count] = tex[Count].EncodeToPNG();
			}

	}
	public void Resetcapture()
	{
		for(int i =0;i<Photosarray.Length;i++)
		{
			Photosarray[i] = null;
		}
		Count = 0;
	}
}
