/// <summary>
/// Collects four values pushed through the event center under fixed event names: a UID, a key, a
/// currency and a bundle ID, with one listener per value. Each field starts as "unknown" and is
/// overwritten only when its event carries a non-null argument, which is stored as the argument's
/// ToString().
/// </summary>
public class AppsFlyerData
{
    public string appsFlyerUID = "unknown";
    public string appsFlyerKey = "unknown";
    public string appsFlyerCurrency = "unknown";
    public string appsFlyerBundleID = "unknown";

    public AppsFlyerData()
    {
        // Registration happens on construction, so every new instance adds its own four listeners.
        CEvent.ZEventCenter.AddEventListener("APPSFLYER_UID", GetUIDListener);
        CEvent.ZEventCenter.AddEventListener("APPSFLYER_KEY", GetKeyListener);
        CEvent.ZEventCenter.AddEventListener("CURRENCY", GetCurrencyListener);
        CEvent.ZEventCenter.AddEventListener("BUNDLE_IDENTIFIER", GetBundleIDListener);
    }

    public void GetUIDListener(CEvent.ZEvent ev)
    {
        if (ev != null && ev.arg != null)
        {
            EDebug.Log("APPSFLYER设备ID！");
            this.appsFlyerUID = ev.arg.ToString();
        }
        // The current value is logged whether or not the event changed it, so an event with a null
        // argument logs the earlier value or "unknown".
        EDebug.Log("APPSFLYER设备ID！Listener enable " + this.appsFlyerUID);
    }

    public void GetKeyListener(CEvent.ZEvent ev)
    {
        if (ev != null && ev.arg != null)
        {
            EDebug.Log("APPSFLYER设备Key！");
            this.appsFlyerKey = ev.arg.ToString();
        }
        EDebug.Log("APPSFLYER设备Key！Listener enable " + this.appsFlyerKey);
    }

    public void GetCurrencyListener(CEvent.ZEvent ev)
    {
        if (ev != null && ev.arg != null)
        {
            EDebug.Log("APPSFLYER币种！");
            this.appsFlyerCurrency = ev.arg.ToString();
        }
        EDebug.Log("APPSFLYER币种！Listener enable " + this.appsFlyerCurrency);
    }

    public void GetBundleIDListener(CEvent.ZEvent ev)
    {
        if (ev != null && ev.arg != null)
        {
            EDebug.Log("APPSFLYER包名！");
            this.appsFlyerBundleID = ev.arg.ToString();
        }
        EDebug.Log("APPSFLYER包名！Listener enable " + this.appsFlyerBundleID);
    }
}
