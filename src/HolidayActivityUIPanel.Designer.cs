using UnityEngine;
using UI;

public class HolidayActivityUIPanel : PanelBase
{
    [HideInInspector]
    public UISprite BGAD_sp = null;
    [HideInInspector]
    public UIPanel Toggle_pn = null;
    [HideInInspector]
    public MUIWrapContent Toggle_warp = null;
    [HideInInspector]
    public UIPanel Info_pn = null;
    [HideInInspector]
    public MUIWrapContent Info_warp = null;
    [HideInInspector]
    public UILabel HitProp_txt = null;
    [HideInInspector]
    public UILabel CountDown_txt = null;


    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);	
        this.BGAD_sp = mTransform.Find("BG/BGAD_sp").GetComponent<UISprite>();	
        this.Toggle_pn = mTransform.Find("ToggleObj/Toggle_pn").GetComponent<UIPanel>();	
        this.Toggle_warp = mTransform.Find("ToggleObj/Toggle_pn/Toggle_warp").GetComponent<MUIWrapContent>();	
        this.Info_pn = mTransform.Find("InfoObj/Info_pn").GetComponent<UIPanel>();	
        this.Info_warp = mTransform.Find("InfoObj/Info_pn/Info_warp").GetComponent<MUIWrapContent>();	
        this.HitProp_txt = mTransform.Find("InfoObj/HitProp_txt").GetComponent<UILabel>();	
        this.CountDown_txt = mTransform.Find("InfoObj/CountDown_txt").GetComponent<UILabel>();
	
	}

    public override void OnDestroy()
    {
        base.OnDestroy();	
        this.BGAD_sp = null;	
        this.Toggle_pn = null;	
        this.Toggle_warp = null;	
        this.Info_pn = null;	
        this.Info_warp = null;	
        this.HitProp_txt = null;	
        this.CountDown_txt = null;
	}
}
