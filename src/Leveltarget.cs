using UnityEngine;

/// Counts the crashes.
public class Leveltarget : MonoBehaviour
{
	public static int count;
}
