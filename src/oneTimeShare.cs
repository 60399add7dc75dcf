using UnityEngine;

/// <summary>
/// The one-time share offer.
/// </summary>
public class oneTimeShare : MonoBehaviour
{
}
