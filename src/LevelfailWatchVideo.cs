using UnityEngine;

/// The level-fail panel offering a video to resume.
public class LevelfailWatchVideo : MonoBehaviour
{
}
