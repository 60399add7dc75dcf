using UnityEngine;

/// <summary>
/// The editor's inventory list.
/// </summary>
public class InventoryList : MonoBehaviour
{
}
