// Plain stand-in for the app store: no store is reached; it always answers unpaid and holds nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public static class Store
    {
        static HashSet<string> held = new HashSet<string>();

        public static bool Holds(string productId) => held.Contains(productId);

        /// Asks to buy a product: the answer is always unpaid.
        public static void Buy(string productId, Action<bool> paid)
        {
            Debug.Log("purchase of " + productId + " failed");
            paid(false);
        }

        /// For a test alone: marks a product as held, as a past purchase would.
        public static void MarkHeld(string productId) => held.Add(productId);
    }
}
