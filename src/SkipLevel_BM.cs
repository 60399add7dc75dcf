using UnityEngine;

/// The skip-level offer.
public class SkipLevel_BM : MonoBehaviour
{
}
