/*
 * Caches the TweenPosition found on each of six button sprites once in OnAwake, so other code can
 * animate these buttons through plain fields.
 */
using UnityEngine; 

public class ShiLiJieZhuFaceView : ShiLiJieZhuUIPanel
{
    public TweenPosition Btn_paiHangBang_tp;
    public TweenPosition Btn_shiLiShangDian_tp;
    public TweenPosition Btn_TodayInfo_tp;
    public TweenPosition Btn_gongGao_tp;
    public TweenPosition Btn_shuoMing_tp;
    public TweenPosition Btn_meiRiLingQu_tp;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        // GetComponent yields null for a button whose object has no TweenPosition, so any code
        // using these fields must allow for null.
        Btn_paiHangBang_tp = Btn_paiHangBang_sp.GetComponent<TweenPosition>();
        Btn_shiLiShangDian_tp = Btn_shiLiShangDian_sp.GetComponent<TweenPosition>();
        Btn_TodayInfo_tp = Btn_TodayInfo_sp.GetComponent<TweenPosition>();
        Btn_gongGao_tp = Btn_gongGao_sp.GetComponent<TweenPosition>();
        Btn_shuoMing_tp = Btn_shuoMing_sp.GetComponent<TweenPosition>();
        Btn_meiRiLingQu_tp = Btn_meiRiLingQu_sp.GetComponent<TweenPosition>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}
