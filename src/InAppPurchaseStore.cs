/*
 * Holds product id strings for purchases. InputManager passes the 199, 299, 399 and 699 ids to
 * Purchaser.purchaseProduct, choosing by the tapped object's name.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class InAppPurchaseStore
{
    public const string kProductIdTestIAP = "test_iap";

    // Donate packs
    public const string kProductIdDonate99 = "com.gardedor.findaway.donate99";
    public const string kProductIdDonate199 = "com.gardedor.findaway.donate199";
    public const string kProductIdDonate299 = "com.gardedor.findaway.donate299";
    public const string kProductIdDonate399 = "com.gardedor.findaway.donate_399";
    public const string kProductIdDonate499 = "com.gardedor.findaway.donate499";
    public const string kProductIdDonate699 = "com.gardedor.findaway.donate_699";
}
