using UnityEngine;

/// The editor's inventory list.
public class InventoryList : MonoBehaviour
{
}
