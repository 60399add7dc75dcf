using UnityEngine;

/// <summary>
/// Counts the crashes.
/// </summary>
public class Leveltarget : MonoBehaviour
{
	public static int count;
}
