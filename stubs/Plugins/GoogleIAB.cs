// Stand-in for the Google Play billing plug-in (GoogleIAB, GoogleIABManager, GooglePurchase, GoogleSkuInfo).
// Billing is supported after init; no store is reached, so every purchase answers failed (unpaid) and the
// inventory is empty. Answers come a frame later through the manager object, as the store's callbacks do.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase
{
    public string productId;
    public override string ToString() { return "purchase " + productId; }
}

public class GoogleSkuInfo
{
    public string productId;
    public override string ToString() { return "sku " + productId; }
}

public static class GoogleIAB
{
    public static void init(string publicKey)
    {
        Debug.Log("[billing] init: billing supported");
        GoogleIABManager.Answer(() => GoogleIABManager.billingSupportedEvent?.Invoke());
    }

    public static void queryInventory(string[] skus)
    {
        GoogleIABManager.Answer(() => GoogleIABManager.queryInventorySucceededEvent?.Invoke(new List<GooglePurchase>(), new List<GoogleSkuInfo>()));
    }

    public static void purchaseProduct(string sku)
    {
        Debug.Log("[billing] purchase " + sku + ": not paid");
        GoogleIABManager.Answer(() => GoogleIABManager.purchaseFailedEvent?.Invoke("Purchase of " + sku + " was not paid", 1));
    }

    public static void consumeProduct(string sku)
    {
        GoogleIABManager.Answer(() => GoogleIABManager.consumePurchaseFailedEvent?.Invoke("Nothing of " + sku + " is owned"));
    }
}

/// <summary>The object that receives the store's answers and raises the plug-in's events.</summary>
public class GoogleIABManager : MonoBehaviour
{
    public static Action billingSupportedEvent;
    public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
    public static Action<string> queryInventoryFailedEvent;
    public static Action<GooglePurchase> purchaseSucceededEvent;
    public static Action<string, int> purchaseFailedEvent;
    public static Action<GooglePurchase> consumePurchaseSucceededEvent;
    public static Action<string> consumePurchaseFailedEvent;

    readonly List<Action> answers = new List<Action>();

    internal static void Answer(Action answer)
    {
        GameObject go = GameObject.Find("GoogleIABManager");
        if (go == null)
        {
            go = new GameObject("GoogleIABManager");
            DontDestroyOnLoad(go);
        }
        (go.GetComponent<GoogleIABManager>() ?? go.AddComponent<GoogleIABManager>()).answers.Add(answer);
    }

    void Update()
    {
        Action[] due = answers.ToArray();
        answers.Clear();
        foreach (Action a in due) a();
    }
}
