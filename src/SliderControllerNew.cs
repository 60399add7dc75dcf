using UnityEngine;

/// <summary>
/// The level carousel: a horizontal drag moves its tiles (its children), and on release it snaps
/// so a tile sits where the first one started.
/// </summary>
public class SliderControllerNew : MonoBehaviour
{
	public float unitsPerPixel = 0.05f;

	float homeX, startX, startMouseX;
	bool dragging;

	void Start()
	{
		homeX = transform.localPosition.x;
	}

	void Update()
	{
		if (Input.GetMouseButtonDown(0)) {
			startMouseX = Input.mousePosition.x;
			startX = transform.localPosition.x;
			dragging = true;
		}
		if (Input.GetMouseButton(0)) {
			SetX(startX + (Input.mousePosition.x - startMouseX) * unitsPerPixel);
		} else if (dragging) {
			dragging = false;
			Snap();
		}
	}

	void Snap()
	{
		float spacing = transform.GetChild(1).localPosition.x - transform.GetChild(0).localPosition.x;
		int step = Mathf.Clamp(Mathf.RoundToInt((transform.localPosition.x - homeX) / spacing), -(transform.childCount - 1), 0);
		SetX(homeX + step * spacing);
	}

	void SetX(float x)
	{
		Vector3 p = transform.localPosition;
		p.x = x;
		transform.localPosition = p;
	}
}
