// Stand-in for the device's app store billing (Google Play, App Store, Amazon Appstore), which is not here.
// Every purchase answers "not paid". Only a test's own call to SetPaid lets the next purchase of one product
// be paid; a paid purchase stays unfinished (pending) until the game finishes it.
using System.Collections.Generic;

namespace Billing
{
    public static class StoreBilling
    {
        private static readonly HashSet<string> sPaid = new HashSet<string>();
        private static readonly Dictionary<string, string> sUnfinished = new Dictionary<string, string>();

        /// <summary>For a test's own call only: the next purchase of the product is paid.</summary>
        public static void SetPaid(string productId)
        {
            lock (sPaid) sPaid.Add(productId);
        }

        /// <summary>Buys the product: the store's receipt (JSON) when it is paid, else null.</summary>
        public static string Buy(string productId, string developerPayload)
        {
            lock (sPaid)
            {
                if (!sPaid.Remove(productId)) return null;
                string receipt = System.Text.Json.JsonSerializer.Serialize(new Dictionary<string, string>
                {
                    { "productId", productId },
                    { "developerPayload", developerPayload },
                    { "orderId", System.Guid.NewGuid().ToString("N") },
                });
                sUnfinished[productId] = receipt;
                return receipt;
            }
        }

        /// <summary>The paid purchases not finished yet: product id and receipt.</summary>
        public static List<KeyValuePair<string, string>> Unfinished()
        {
            lock (sPaid) return new List<KeyValuePair<string, string>>(sUnfinished);
        }

        public static void Finish(string productId)
        {
            lock (sPaid) sUnfinished.Remove(productId ?? string.Empty);
        }
    }
}
