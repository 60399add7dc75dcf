using UnityEngine;

/// <summary>
/// The tutorial's images.
/// </summary>
public class TutSprite : MonoBehaviour
{
	public Sprite[] tutImages;
}
