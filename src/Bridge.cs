/*
 * Collapses a bridge once the rear wheel leaves it, then restores it. When the contact ends, a
 * blast spawns at the saved effect position and is destroyed after 1.25 seconds. The body drops
 * 0.1 seconds later, and 6.3 seconds after that it snaps back to its start pose, kinematic and
 * without gravity.
 */
using UnityEngine;
using System.Collections;

public class Bridge : MonoBehaviour
{
	Vector3 startpos;
	Vector3 effectpos;
	Quaternion startrot;

	public GameObject effect;

	public GameObject Blast;
	// Use this for initialization
	void Start ()
	{
		startpos = transform.position;
		startrot = transform.rotation;
		effectpos = effect.transform.position;
		effect.SetActive (false);
	}

	void OnCollisionExit(Collision col)
	{
		if (col.gameObject.tag == "Rearwheel") {

			StartCoroutine ("waitforblast");

			GameObject blasteffect = Instantiate(Blast,effectpos, Quaternion.identity);
			Destroy(blasteffect,1.25f);
		}

	}

	IEnumerator waitforblast()
	{
		yield return new WaitForSeconds(0.1f);
		GetComponent<Rigidbody> ().useGravity = true;
		GetComponent<Rigidbody> ().isKinematic = false;

		yield return new WaitForSeconds(1.3f);

		yield return new WaitForSeconds(5f);

		transform.position = startpos;
		transform.rotation = startrot;
		GetComponent<Rigidbody> ().isKinematic=true;
		GetComponent<Rigidbody> ().useGravity = false;
	}
}
