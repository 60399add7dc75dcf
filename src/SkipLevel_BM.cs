using UnityEngine;

/// <summary>
/// The skip-level offer.
/// </summary>
public class SkipLevel_BM : MonoBehaviour
{
}
