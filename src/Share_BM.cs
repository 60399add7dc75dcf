using UnityEngine;

/// The share dialog.
public class Share_BM : MonoBehaviour
{
}
