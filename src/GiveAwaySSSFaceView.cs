/*
 * Extends the panel class with typed handles to the reward wrap grid and its scroll view. It looks
 * them up after the base OnAwake runs and releases them on destroy.
 */
using UnityEngine;
using DRARIRO;

public class GiveAwaySSSFaceView : GiveAwaySSSUIPanel {
    public MUIWrapContent grid_RechargeTask_warp;
    public UIScrollView panel_RechargeTask_sv;
    
    public override void OnAwake(GameObject viewGO) {
        base.OnAwake(viewGO);
        grid_RechargeTask_warp = Grid_RechargeTask_warp.GetComponent<MUIWrapContent>();
        panel_RechargeTask_sv = Panel_RechargeTask_pn.GetComponent<UIScrollView>();
        
    }
    public override void OnDestroy() {
        base.OnDestroy();
        grid_RechargeTask_warp = null;
        panel_RechargeTask_sv = null;
    }
    
}
