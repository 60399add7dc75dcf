using UnityEngine;

/// The old menu: its daily-mode flag.
public class Menu : MonoBehaviour
{
	public static bool Isdialymode;
}
