using UnityEngine;

/// The camera's follow script.
public class SmoothFollowCs : MonoBehaviour
{
}
