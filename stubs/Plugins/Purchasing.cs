// Stand-in for the phone's app store billing (UnityEngine.Purchasing): no store here. Every purchase
// is answered unpaid (declined) unless a test's own call has set that product paid.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum PurchaseFailureReason { PaymentDeclined }

    /// <summary>Who hears how a purchase ended.</summary>
    public interface IStoreListener
    {
        void ProcessPurchase(string productId);
        void OnPurchaseFailed(string productId, PurchaseFailureReason reason);
    }

    public static class StoreController
    {
        static readonly HashSet<string> paid = new HashSet<string>();

        public static void InitiatePurchase(string productId, IStoreListener listener)
        {
            if (paid.Remove(productId)) listener.ProcessPurchase(productId);
            else listener.OnPurchaseFailed(productId, PurchaseFailureReason.PaymentDeclined);
        }

        /// <summary>A test's own call: the next purchase of this product is paid.</summary>
        public static void SetPaid(string productId) => paid.Add(productId);
        public static void Reset() => paid.Clear();
    }
}
