using UnityEngine;
using System.IO;
[ExecuteInEditMode]
public class showphotos : MonoBehaviour {

	Texture2D[] Textures = new Texture2D[10];
	Sprite Spr1,Spr2,Spr3;
	public UnityEngine.UI.Image[] Image = new UnityEngine.UI.Image[10];
	// Use this for initialization
	void Start () 
	{
	
	}
	/// <summary>
	/// Shows the first shot taken (capture fills slots 1 and 2) as a sprite, then clears all captures.
	/// </summary>
	public  void ShowImage()                   
	{
		Textures[0] = new Texture2D(Screen.width,Screen.height);
		Textures[0].LoadImage(capture.Photosarray[1]);
		Spr1 = Sprite.Create(Textures[0],new Rect(0,0,Screen.width/2,Screen.height/2),new Vector2(0,0));
		Image[0].overrideSprite = Spr1;
		capture.Mee.Resetcapture();
	}	
}
