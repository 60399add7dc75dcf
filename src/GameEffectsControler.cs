using UnityEngine;

/// <summary>
/// Holds the end-of-level effect prefabs.
/// </summary>
public class GameEffectsControler : MonoBehaviour
{
	public static GameEffectsControler instance;
	public GameObject[] EndParticleEffects;

	void Awake()
	{
		instance = this;
	}
}
