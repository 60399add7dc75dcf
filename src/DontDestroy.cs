/*
 * Keeps its object alive across scene loads, marked once in Awake.
 */
using UnityEngine;

public class DontDestroy : MonoBehaviour {

	void Awake ()
	{
		DontDestroyOnLoad (gameObject);
	}
}
