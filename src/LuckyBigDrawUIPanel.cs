/*
 * Caches a back button and two GameObjects, all direct children of mTransform, in OnAwake and
 * clears the three references in OnDestroy. A missing child makes its lookup throw.
 */
using UnityEngine;


public class LuckyBigDrawUIPanel : UI.PanelBase {
    [HideInInspector]
    public UIButton Back_btn;
    [HideInInspector]
    public GameObject LuckyBigCard_go;
    [HideInInspector]
    public GameObject Box_go;


    public override void OnAwake(GameObject viewGO) {
        base.OnAwake(viewGO);
        this.Back_btn = mTransform.Find("Back_btn").GetComponent<UIButton>();
        this.LuckyBigCard_go = mTransform.Find("LuckyBigCard_go").gameObject;
        this.Box_go = mTransform.Find("Box_go").gameObject;
    }

    public override void OnDestroy() {
        base.OnDestroy();
        this.Back_btn = null;
        this.LuckyBigCard_go = null;
        this.Box_go = null;
    }
}
