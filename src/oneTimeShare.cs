using UnityEngine;

/// The one-time share offer.
public class oneTimeShare : MonoBehaviour
{
}
