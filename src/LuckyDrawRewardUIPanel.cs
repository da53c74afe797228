/*
 * Caches the single child Main_go in OnAwake and clears it in OnDestroy, each time after the base
 * call.
 */
using UnityEngine;


public class LuckyDrawRewardUIPanel : UI.PanelBase {
    [HideInInspector]
    public GameObject Main_go;


    public override void OnAwake(GameObject viewGO) {
        base.OnAwake(viewGO);
        this.Main_go = mTransform.Find("Main_go").gameObject;
    }

    public override void OnDestroy() {
        base.OnDestroy();
        this.Main_go = null;
    }
}
