/*
 * Binds a panel to its view hierarchy. OnAwake caches nine children found under mTransform, and
 * OnDestroy releases them. Two lookups pass through a GemstoneBag node that is never cached
 * itself, and two more sit under MainIcon_go. Both parent nodes must exist for binding to get past
 * those lines.
 */
using UnityEngine;

public class GemstoneComposeUIPanel : UI.PanelBase
{
    [HideInInspector]
    public GameObject MainIcon_go;

    [HideInInspector]
    public UILabel AttAdd_txt;

    [HideInInspector]
    public GameObject ComposeEffectBao_go;

    [HideInInspector]
    public GameObject IconOthers_go;

    [HideInInspector]
    public UIButton Compose_btn;

    [HideInInspector]
    public UIButton OneKeyCompose_btn;

    [HideInInspector]
    public UILabel OneKeyCompose_txt;

    [HideInInspector]
    public UIPanel GemstoneBag_pn;

    [HideInInspector]
    public GameObject Wrap_Gemstone_go;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        this.MainIcon_go = mTransform.Find("MainIcon_go").gameObject;
        // AttAdd_txt and ComposeEffectBao_go are children of MainIcon_go, so moving them out of it
        // breaks these paths.
        this.AttAdd_txt = mTransform.Find("MainIcon_go/AttAdd_txt").GetComponent<UILabel>();
        this.ComposeEffectBao_go = mTransform.Find("MainIcon_go/ComposeEffectBao_go").gameObject;
        this.IconOthers_go = mTransform.Find("IconOthers_go").gameObject;
        // The buttons are fetched as UIButton components. A child without that component leaves
        // the field null instead of throwing.
        this.Compose_btn = mTransform.Find("Compose_btn").GetComponent<UIButton>();
        this.OneKeyCompose_btn = mTransform.Find("OneKeyCompose_btn").GetComponent<UIButton>();
        // OneKeyCompose_txt is searched at the root, not inside OneKeyCompose_btn.
        this.OneKeyCompose_txt = mTransform.Find("OneKeyCompose_txt").GetComponent<UILabel>();
        this.GemstoneBag_pn = mTransform.Find("GemstoneBag/GemstoneBag_pn").GetComponent<UIPanel>();
        // Wrap_Gemstone_go is kept as a bare GameObject, and its path runs through GemstoneBag_pn.
        this.Wrap_Gemstone_go = mTransform.Find("GemstoneBag/GemstoneBag_pn/Wrap_Gemstone_go").gameObject;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Clearing after base teardown leaves every field null once the panel is gone.
        MainIcon_go = null;
        AttAdd_txt = null;
        ComposeEffectBao_go = null;
        IconOthers_go = null;
        Compose_btn = null;
        OneKeyCompose_btn = null;
        OneKeyCompose_txt = null;
        GemstoneBag_pn = null;
        Wrap_Gemstone_go = null;
    }
}
