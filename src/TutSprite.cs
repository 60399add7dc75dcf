using UnityEngine;

/// The tutorial's images.
public class TutSprite : MonoBehaviour
{
	public Sprite[] tutImages;
}
