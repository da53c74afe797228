/*
 * Fetches an icon holder with an effect object, a second icon holder, two buttons with a label,
 * and a scroll panel with its content node. All are found by fixed paths from mTransform after
 * base.OnAwake, and OnDestroy nulls the eight references.
 */
using UnityEngine;

/// <summary>
/// 宝石合成 
/// </summary>
public class GodGemsSynthesisUIPanel : UI.PanelBase
{
        [HideInInspector ]
        public GameObject MainIcon_go;
        [HideInInspector ]
        public GameObject ComposeEffectBao_go;
        [HideInInspector ]
        public GameObject IconOthers_go;
        [HideInInspector ]
        public UIButton Compose_btn;
        [HideInInspector ]
        public UIButton OneKeyCompose_btn;
        [HideInInspector ]
        public UILabel OneKeyCompose_txt;
        [HideInInspector ]
        public UIPanel GemstoneBag_pn;
        [HideInInspector ]
        public GameObject Wrap_Gemstone_go;
public override void OnAwake(GameObject viewGO)
{
		base.OnAwake(viewGO);
        this.MainIcon_go = this.mTransform.Find("MainIcon_go").gameObject;
        // ComposeEffectBao_go is a child of MainIcon_go, so it moves with that node and is
        // inactive whenever that node is deactivated.
        this.ComposeEffectBao_go = this.mTransform.Find("MainIcon_go/ComposeEffectBao_go").gameObject;
        this.IconOthers_go = this.mTransform.Find("IconOthers_go").gameObject;
        this.Compose_btn = this.mTransform.Find("Compose_btn").GetComponent<UIButton>();
        this.OneKeyCompose_btn = this.mTransform.Find("OneKeyCompose_btn").GetComponent<UIButton>();
        // OneKeyCompose_txt is a sibling of OneKeyCompose_btn under the root, not a child of the
        // button.
        this.OneKeyCompose_txt = this.mTransform.Find("OneKeyCompose_txt").GetComponent<UILabel>();
        // GemstoneBag is only a path segment with no field of its own; both lookups that pass
        // through it fail if it is renamed.
        this.GemstoneBag_pn = this.mTransform.Find("GemstoneBag/GemstoneBag_pn").GetComponent<UIPanel>();
        this.Wrap_Gemstone_go = this.mTransform.Find("GemstoneBag/GemstoneBag_pn/Wrap_Gemstone_go").gameObject;
}
public override void OnDestroy()
{
		base.OnDestroy();
        this.MainIcon_go = null;
        this.ComposeEffectBao_go = null;
        this.IconOthers_go = null;
        this.Compose_btn = null;
        this.OneKeyCompose_btn = null;
        this.OneKeyCompose_txt = null;
        this.GemstoneBag_pn = null;
        this.Wrap_Gemstone_go = null;
}
}
