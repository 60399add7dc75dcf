using UnityEngine;

/// <summary>
/// The share dialog.
/// </summary>
public class Share_BM : MonoBehaviour
{
}
