using UnityEngine;

/// Holds the end-of-level effect prefabs.
public class GameEffectsControler : MonoBehaviour
{
	public static GameEffectsControler instance;
	public GameObject[] EndParticleEffects;

	void Awake()
	{
		instance = this;
	}
}
