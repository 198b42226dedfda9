/*
 * Stand-in for the Google Play billing plug-in (GoogleIAB, GoogleIABItem): not the plug-in, only
 * the members the app's scripts call. It answers unpaid: Purchase records the request, starts no
 * purchase and unlocks nothing; GetItemInfo returns the item asked for.
 */
using System.Collections.Generic;

public class GoogleIABItem
{
    public readonly string productId;
    public GoogleIABItem(string productId) { this.productId = productId; }
}

public class GoogleIAB
{
    static readonly GoogleIAB instance = new GoogleIAB();

    /// <summary>Products whose purchase was asked for, in order; none of them is ever bought.</summary>
    public readonly List<string> PurchasesAsked = new List<string>();

    public static GoogleIAB Instance() => instance;

    public GoogleIABItem GetItemInfo(string productId) => new GoogleIABItem(productId);

    public void Purchase(string productId) { PurchasesAsked.Add(productId); }
}
