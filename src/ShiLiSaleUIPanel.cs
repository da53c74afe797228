/// <summary>
/// Caches a close sprite, a UIPanel and a GameObject nested inside that panel in OnAwake, and
/// clears all three references in OnDestroy after the base cleanup.
/// </summary>
public class ShiLiSaleUIPanel: UI.PanelBase
{
    [UnityEngine.HideInInspector]
    public UISprite Close_sp;
    [UnityEngine.HideInInspector]
    public UIPanel HeadIcon_pn;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject HeadIcon_go;
    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // Close_sp sits under a "uibg" child, so its path starts there.
        this.Close_sp = this.mTransform.Find("uibg/Close_sp").GetComponent<UISprite>();
        this.HeadIcon_pn = this.mTransform.Find("HeadIcon_pn").GetComponent<UIPanel>();
        this.HeadIcon_go = this.mTransform.Find("HeadIcon_pn/HeadIcon_go").gameObject;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        this.Close_sp = null;
        this.HeadIcon_pn = null;
        this.HeadIcon_go = null;
    }
}
