/*
 * Caches four child objects as public fields: OnAwake looks each up by path under mTransform after
 * base.OnAwake, and OnDestroy clears them after base.OnDestroy.
 */
using UI;
using UnityEngine;

public class SubLoadAssetPanel : PanelBase
{
    [HideInInspector]
    public UnityEngine.GameObject whirl_go;
    [HideInInspector]
    public UISprite whirl_sp;
    [HideInInspector]
    public UILabel whirl_txt;
    [HideInInspector]
    public UIWidget mask_wid;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // Transform.Find returns null for a missing path, so renaming this child in the view makes
        // this line throw.
        whirl_go = mTransform.Find("whirl_go").gameObject;
        whirl_sp = mTransform.Find("whirl_go/whirl_sp").GetComponent<UISprite>();
        whirl_txt = mTransform.Find("whirl_go/whirl_txt").GetComponent<UILabel>();
        mask_wid = mTransform.Find("mask_wid").GetComponent<UIWidget>();
    }
    
    public override void OnDestroy()
    {
        base.OnDestroy();
        whirl_go = null;
        whirl_sp = null;
        whirl_txt = null;
        mask_wid = null;
    }
}
