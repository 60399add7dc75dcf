using UnityEngine;

/// <summary>
/// The chosen world (1 or 2).
/// </summary>
public class SelectWorld_BM : MonoBehaviour
{
	public static int selectedWorld = 1;
}
