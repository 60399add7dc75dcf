/*
 * Shows a menu ad image, built from a texture, on a UI Image and hides it again.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuAdHandler : MonoBehaviour {

	private static MenuAdHandler _instance;

	public static MenuAdHandler Instance
	{
		get
		{
			if(_instance==null)
			{
				_instance = FindObjectOfType<MenuAdHandler>();
			}
			return _instance;
		}
	}
	[Header("Menu Ad Components")]
	public Image menuAdBg;

	void Awake()
	{
		// This assignment matters because the object hides itself right after, and
		// FindObjectOfType in Instance does not return inactive objects.
		_instance = this;
		Disable();
	}
	
	public void Enable(Texture2D tex,bool isFullScreen)
	{
		if(!isFullScreen)
		{
			transform.localScale= Vector3.one*0.7f;
		}else{
			transform.localScale= Vector3.one;
		}
		// The sprite covers the whole texture with its pivot at the bottom-left; ads that are not
		// fullscreen are drawn at 0.7 scale.
		menuAdBg.sprite = Sprite.Create(tex, new Rect(0,0,tex.width,tex.height), Vector2.zero );
		gameObject.SetActive(true);
	}

	public void Disable()
	{
		gameObject.SetActive(false);
	}
	public void Close()
	{

	}
	public void ClickOnAd()
	{

	}

}
