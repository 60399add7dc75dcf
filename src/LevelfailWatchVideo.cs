using UnityEngine;

/// <summary>
/// The level-fail panel offering a video to resume.
/// </summary>
public class LevelfailWatchVideo : MonoBehaviour
{
}
