using UnityEngine;

/// <summary>
/// Stand-in for in-app billing, which can't be had here: it holds the purchase buttons that the
/// menus hide, and never makes or reports a purchase, so nothing in the game sets "Removeads".
/// </summary>
public class InappPurchases : MonoBehaviour {

	public GameObject[] inapp;
}
