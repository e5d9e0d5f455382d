using UnityEngine;

/// <summary>The in-app products: 0 no ads, 1 5,000 coins, 2 10,000, 3 15,000, 4 no ads + 15,000, 5 gun + no ads, 6 gun 3, 7 special gun 2, 8 special gun 3.</summary>
public class InappPurchasing : MonoBehaviour
{
    public string[] InappKeys = new string[9];

    public void BuyDeals(int index)
    {
    }
}
