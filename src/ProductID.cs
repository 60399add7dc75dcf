using UnityEngine;

/**
 * ProductID.cs
 * 
 * Used as placeholder to hold basic product data
 * 
 * */
[System.Serializable]
public class ProductID {
	/// <summary>
	/// Consumable products can be bought again; non-consumables are owned once.
	/// </summary>
	public string id;
	public bool isConsumable;
}
