/*
 * Caches an ad object, its background and the close button nested in that background by hierarchy
 * path on awake, and nulls them on destroy.
 */
using UnityEngine;

public class CardAdsUIPanel : UI.PanelBase
{
    [HideInInspector]
    public GameObject Ads_go;
    [HideInInspector]
    public GameObject Ads_bg_go;
    [HideInInspector]
    public GameObject Ads_close_go;
    
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        
        Ads_go = mTransform.Find("Ads_go").gameObject;
        Ads_bg_go = mTransform.Find("Ads_go/Ads_bg_go").gameObject;
        // Each path repeats its parents, so renaming Ads_go breaks all three lookups.
        Ads_close_go = mTransform.Find("Ads_go/Ads_bg_go/Ads_close_go").gameObject;
    }
    
    public override void OnDestroy()
    {
        base.OnDestroy();
        Ads_go = null;
        Ads_bg_go = null;
        Ads_close_go = null;
    }
}
