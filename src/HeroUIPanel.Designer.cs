using UnityEngine;
using UI;

public class HeroUIPanel : PanelBase
{
    [HideInInspector]
    public UnityEngine.GameObject Button_quanbu_go = null;
    [HideInInspector]
    public NotifyP Notify_all_tag_ny = null;
    [HideInInspector]
    public UnityEngine.GameObject Button_wei_go = null;
    [HideInInspector]
    public NotifyP Notify_wei_tag_ny = null;
    [HideInInspector]
    public UnityEngine.GameObject Button_shu_go = null;
    [HideInInspector]
    public NotifyP Notify_shu_tag_ny = null;
    [HideInInspector]
    public UnityEngine.GameObject Button_wu_go = null;
    [HideInInspector]
    public NotifyP Notify_wu_tag_ny = null;
    [HideInInspector]
    public UnityEngine.GameObject Button_qunxiong_go = null;
    [HideInInspector]
    public NotifyP Notify_qun_tag_ny = null;
    [HideInInspector]
    public UIButton Button_rest_btn = null;
    [HideInInspector]
    public UIButton Button_buzhen_btn = null;
    [HideInInspector]
    public UnityEngine.GameObject Button_Open_help_go = null;
    [HideInInspector]
    public UIPanel Panel_HeroList_pn = null;
    [HideInInspector]
    public UIGrid Grid_heroList_grd = null;


    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);	
        this.Button_quanbu_go = mTransform.Find("GridTag/Button_quanbu_go").gameObject;	
        this.Notify_all_tag_ny = mTransform.Find("GridTag/Button_quanbu_go/Notify_all_tag_ny").GetComponent<NotifyP>();	
        this.Button_wei_go = mTransform.Find("GridTag/Button_wei_go").gameObject;	
        this.Notify_wei_tag_ny = mTransform.Find("GridTag/Button_wei_go/Notify_wei_tag_ny").GetComponent<NotifyP>();	
        this.Button_shu_go = mTransform.Find("GridTag/Button_shu_go").gameObject;	
        this.Notify_shu_tag_ny = mTransform.Find("GridTag/Button_shu_go/Notify_shu_tag_ny").GetComponent<NotifyP>();	
        this.Button_wu_go = mTransform.Find("GridTag/Button_wu_go").gameObject;	
        this.Notify_wu_tag_ny = mTransform.Find("GridTag/Button_wu_go/Notify_wu_tag_ny").GetComponent<NotifyP>();	
        this.Button_qunxiong_go = mTransform.Find("GridTag/Button_qunxiong_go").gameObject;	
        this.Notify_qun_tag_ny = mTransform.Find("GridTag/Button_qunxiong_go/Notify_qun_tag_ny").GetComponent<NotifyP>();	
        this.Button_rest_btn = mTransform.Find("Button_rest_btn").GetComponent<UIButton>();	
        this.Button_buzhen_btn = mTransform.Find("Button_buzhen_btn").GetComponent<UIButton>();	
        this.Button_Open_help_go = mTransform.Find("Obj_help/Button_Open_help_go").gameObject;	
        this.Panel_HeroList_pn = mTransform.Find("Panel_HeroList_pn").GetComponent<UIPanel>();	
        this.Grid_heroList_grd = mTransform.Find("Panel_HeroList_pn/Grid_heroList_grd").GetComponent<UIGrid>();
	
	}

    public override void OnDestroy()
    {
        base.OnDestroy();	
        this.Button_quanbu_go = null;	
        this.Notify_all_tag_ny = null;	
        this.Button_wei_go = null;	
        this.Notify_wei_tag_ny = null;	
        this.Button_shu_go = null;	
        this.Notify_shu_tag_ny = null;	
        this.Button_wu_go = null;	
        this.Notify_wu_tag_ny = null;	
        this.Button_qunxiong_go = null;	
        this.Notify_qun_tag_ny = null;	
        this.Button_rest_btn = null;	
        this.Button_buzhen_btn = null;	
        this.Button_Open_help_go = null;	
        this.Panel_HeroList_pn = null;	
        this.Grid_heroList_grd = null;
	}
}
