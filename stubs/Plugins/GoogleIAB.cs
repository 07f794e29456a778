// Stand-in for the Google Play billing plug-in: billing is supported after init; no purchase is ever paid here.
using UnityEngine;

public static class GoogleIAB
{
    public static bool billingSupported { get; private set; }

    public static void init(string publicKey)
    {
        billingSupported = true;
        Debug.Log("[billing] init: billing supported");
    }
}
