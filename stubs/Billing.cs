// Stand-in for the in-app billing plug-ins: there is no store here; a purchase is asked for, answered
// unpaid, and nothing is bought.
using UnityEngine;

public class IntegerInApps
{
	public static IntegerInApps Instance = new IntegerInApps();

	/// <summary>Placeholder ids of the two products.</summary>
	public string[] allSkus = { "product1", "product2" };
}

public class GoogleIAB
{
	public static void purchaseProduct(string sku) => MonoBehaviour.print("purchase " + sku + ": unpaid");
}
