using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>The in-app products: 0 no ads, 1 5,000 coins, 2 10,000, 3 15,000, 4 no ads + 15,000, 5 gun + no ads, 6 gun 3, 7 special gun 2, 8 special gun 3.</summary>
public class InappPurchasing : MonoBehaviour, IStoreListener
{
    public string[] InappKeys = new string[9];

    /// <summary>Asks the store for deal index's product; a paid one is handed to the ads manager.</summary>
    public void BuyDeals(int index)
    {
        StoreController.InitiatePurchase(InappKeys[index], this);
    }

    public void ProcessPurchase(string productId)
    {
        GetComponent<_ads_manager>().InappSuccessArgs(productId);
    }

    public void OnPurchaseFailed(string productId, PurchaseFailureReason reason)
    {
        Debug.Log("Purchase of " + productId + " failed: " + reason);
    }
}
