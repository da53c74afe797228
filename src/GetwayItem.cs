/*
 * Shows one way of getting an item as a row in a list. UpdateView loads a PropGetway config entry
 * by id, fills the icon, title and description, and sets the button's text and tint from whether
 * the gating function or checkpoint is open. Clicking the button records the wanted prop id and
 * amount in faceGotoData, then asks it to navigate using the stored config's id. OnAwake must run
 * before UpdateView, because UpdateView writes to the widgets that OnAwake looks up.
 */
using UI;
using UnityEngine;

public class GetwayItem : ItemBase
{
    public const string PATH = "UI/PropGetwayUI/GetwayItem.prefab";

    private UISprite _icon;
    private UILabel _name;
    private UILabel _des;
    private UILabel _btn_name;
    private GameObject _button_go;

    //存贮配置表数据
    JSCPropGetwayCfg cfg = null;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        _icon = mTransform.Find("Sprite_icon").GetComponent<UISprite>();
        _name = mTransform.Find("Label_name").GetComponent<UILabel>();
        _des = mTransform.Find("Label_des").GetComponent<UILabel>();
        _button_go = mTransform.Find("Button_goto_go").gameObject;
        _btn_name = _button_go.transform.Find("Label_btn").GetComponent<UILabel>();
        UIEventListener.Get(_button_go.gameObject).onClick = OnClickGotoBtn;
    }

    //对_getwayID数组里的_getwayID获取表数据
    public void UpdateView(int id)
    {
        cfg = CfgMgr.Instance.GetPropGetwayCfg(id);
        _icon.spriteName = cfg.icon;
        _icon.MakePixelPerfect();
        _name.text = cfg.tileName;
        _des.text = cfg.des;
        // A Level_limit_show of 0 means there is no function gate. When both checks apply, the
        // checkpoint result wins because it is applied second.
        if(cfg.Level_limit_show!=0)
            SetButtonState(ALDAREX.GameDataMgr.functionData.IsOpenFunction(cfg.Level_limit_show, false)); 
        if (cfg.sysType == 1)
        {
            CheckPointUnit checkPoint = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)cfg.param2);
            SetButtonState(ALDAREX.LevelMgr.IsOpening(checkPoint, false));
        }
    }

    public override void OnDestroy()
    {
        _icon = null;
        _name = null;
        _des = null;
        _button_go = null;
        _btn_name = null;

        cfg = null;
        // The row destroys its own GameObject before the base teardown runs.
        Object.Destroy(mTransform.gameObject);
        base.OnDestroy();

    }
    /// <summary>
    /// 按钮是否开启
    /// </summary>
    void SetButtonState(bool isState)
    {
        //设置按钮文本
        _btn_name.text = JSUtil.FormatUIString(isState ? 15 : 14);
        //设置按钮颜色
        _button_go.GetComponent<UISprite>().color = new Color(isState ? 1 : 0, 1, 1);
    }

    void OnClickGotoBtn(GameObject go)
    {
        uint aimNum = 0;
        uint id = 0;
        // For the POWER prop, the target comes from faceGotoData's own aim values instead of the
        // getway request.
        if(ALDAREX.GameDataMgr.getwayData.id== ItemData.POWER)
        {
             id = ALDAREX.GameDataMgr.faceGotoData.GetAimPropID();
            aimNum = ALDAREX.GameDataMgr.faceGotoData.GetAimPropNum();
        }
        else
        {
            id = ALDAREX.GameDataMgr.getwayData.id;
            aimNum =ALDAREX.GameDataMgr.getwayData.demandeNum;
        }
       
        ALDAREX.GameDataMgr.faceGotoData.AssinAimPropData(id, aimNum);
        ALDAREX.GameDataMgr.faceGotoData.FaceGoto(cfg.id,"");
    }
}
