using UnityEngine;

/// <summary>
/// The old menu: its daily-mode flag.
/// </summary>
public class Menu : MonoBehaviour
{
	public static bool Isdialymode;
}
