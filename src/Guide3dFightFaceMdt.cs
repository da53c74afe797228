/*
 * Guides the player to tap one target in a 3D battle. The target is either a combat entity (mode
 * 1) or a world position (mode 2), chosen by which SetData overload runs before the panel opens.
 * OnOpen spawns the marker prefab named by the given string, places the click object over the
 * target in NGUI space, sizes its collider, and shows the tip and tip box from the current guide
 * data. A click, an auto-guide call or a GAMELOST event all go through OnFightClick. It closes the
 * face, removes any guide buff, ends the guide unless the battle was lost, and then replays a tap
 * on the target through the gesture system.
 */
using UI;
using UnityEngine;
using CEvent;
using Ixlarel.Asset;

/// <summary>
/// 指引3d战斗界面
/// </summary>
public class Guide3dFightFaceMdt : MediatorBase<Guide3dFightUIPanel>
{
    private CombatEntity _targer;
    private int _open_type = 0;//开启的面板类型1：战斗角色身上箭头和光效，2：地板上光效
    private Vector3 _targe_pos;
    private string _show_name;
    private GameObject _obj_show;
    private GuideTip _guide_tip;
    private GuideTipBoxItem _tip_box;
    private BoxCollider _click_box;
    private bool isHaveGo = false;
    uint _delayId;
    private bool isBreak = false;
    /// <summary>
    /// OnOpen fills {0} with _show_name, so the name "x" loads "Misc/abmisc_3dui/hpbar/x.prefab".
    /// </summary>
    private string path = "Misc/abmisc_3dui/hpbar/{0}.prefab";

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.Guide3dFihgtFace); }
    }

    #region 动态数据
    public void SetData(CombatEntity targer, string name)
    {
        _open_type = 1;
        _targer = targer;
        _show_name = name;
    }

    /// <summary>
    /// isHaveGo applies only in mode 2. When it is true, OnOpen also dispatches ROTEPOINT_GUIDE
    /// with a marshal point and the spawned marker.
    /// </summary>
    public void SetData(Vector3 pos, string name,bool isHaveGo)
    {
        _open_type = 2;
        _targe_pos = pos;
        _show_name = name;
        this.isHaveGo = isHaveGo;
    }
    #endregion

    #region 重写受List<MVC_Collections>监管的模块
    /// <summary>
    /// Runs once per mediator. The tip and tip box created here persist across opens and are only
    /// hidden in OnClose.
    /// </summary>
    public override void OnInit()
    {
        UIEventListener.Get(view.Obj_click_go).onClick = OnFightClick;
        GameObject guid_tip_go = GameObject.Instantiate(AssetMgr.GetLoadedAsset<GameObject>("UI/GuideUI/GuideTip.prefab"));
        GameObject_Hierarchy.ChangeParent(guid_tip_go, view.mTransform.gameObject, true);
        _guide_tip = new GuideTip();
        _guide_tip.OnAwake(guid_tip_go);
        GameObject tip_box_go = GameObject.Instantiate(AssetMgr.GetLoadedAsset<GameObject>("UI/GuideUI/GuideTipBox.prefab"));
        GameObject_Hierarchy.ChangeParent(tip_box_go, view.mTransform.gameObject, true);
        _tip_box = new GuideTipBoxItem();
        _tip_box.OnAwake(tip_box_go);
    }

    public override void OnOpen()
    {
        ZEventCenter.AddEventListener("GAMELOST",OnGameLose);
        // The prefab must already be loaded, because GetLoadedAsset is used. OnClose destroys this
        // instance.
        _obj_show = GameObject.Instantiate(AssetMgr.GetLoadedAsset<GameObject>(EString.EFormat(path, _show_name)));
        switch (_open_type)
        {
            case 1:
                //如果有buff就加掉
                if (ALDAREX.GuideMgr.guideVO.fight_buff_id > 0)
                    _targer.buffCtrl.AddBuff(ALDAREX.GuideMgr.guideVO.fight_buff_id);
                //模型脖子的位置
                Vector3 show_pos = _targer.tr.Find("headpoint").transform.position;
                // The click point is half a unit above the headpoint, converted from world to NGUI
                // coordinates. The marker is parented to the click object so it moves with it.
                view.Obj_click_go.transform.position = JSUtil.WorldToNgui(show_pos+new Vector3(0,0.5f,0));
                GameObject_Hierarchy.ChangeParent(_obj_show, view.Obj_click_go, true);
                SetClickBoxSize(new Vector3(300, 500, 0));
                break;
            case 2:
                //保证光效不会出屏幕
                view.Obj_click_go.transform.position = JSUtil.WorldToNgui(_targe_pos);
                // For example, a local x of 1000 becomes 890 and a local y of -600 becomes -470.
                float clamp_x = Mathf.Clamp(view.Obj_click_go.transform.localPosition.x, -890, 890);
                float clamp_y = Mathf.Clamp(view.Obj_click_go.transform.localPosition.y, -470, 470);
                view.Obj_click_go.transform.localPosition = new Vector3(clamp_x,clamp_y,0);
                // The marker goes back into the world at the clamped UI point. It uses the main
                // camera depth of the original target, so it stays at the target's distance.
                _obj_show.transform.position =  JSUtil.NguiToWorld(view.Obj_click_go.transform.position, Camera.main.WorldToScreenPoint(_targe_pos).z);
                SetClickBoxSize(new Vector3(140, 140, 0));

                if (isHaveGo)
                {
                    GameObject rotepoint = HeroMgr.instance.GetMinMarshalPoint(ref HeroMgr.instance.captain.marshalIndex);
                    GameObject triangle = _obj_show;

                    if (null == rotepoint || null == triangle)
                    {
                        // Returning here also skips the tip, tip box and auto-click setup below.
                        return;
                    }

                    ZEventCenter.DispatchEvent(new ZEvent("ROTEPOINT_GUIDE", true, rotepoint, triangle));                
                }
                
                break;
        }

        _guide_tip.gameObject.SetActive(ALDAREX.GuideMgr.guideVO.tip_id > 0);
        if (ALDAREX.GuideMgr.guideVO.tip_id > 0)
            _guide_tip.UpdateView(ALDAREX.GuideMgr.guideVO.tip_id);

        _tip_box.gameObject.SetActive(ALDAREX.GuideMgr.guideVO.forceClickBorderID > 0);
        if (ALDAREX.GuideMgr.guideVO.forceClickBorderID > 0){
            float x=0, y=0;
            JSCGuideTipCfg cfg = CfgMgr.Instance.GetGuideTipCfg(ALDAREX.GuideMgr.guideVO.forceClickBorderID);
            Vector3 pos = view.Obj_click_go.transform.localPosition;
            switch (_open_type)
            {
                case 1:
                    // The tip box offset depends on the tip config. In mode 1, x moves 135 left
                    // when rot_y is 0 and 195 right otherwise. In mode 2, x moves 100 either way
                    // and y goes 165 up when rot_x is 0, or down otherwise. So mode 2 at (200, 50)
                    // with both at 0 gives (100, 215).
                    x = cfg.rot_y == 0 ? pos.x - 135 : pos.x + 195;
                    y = cfg.rot_x == 0 ? pos.y - 000 : pos.y - 000;
                    break;
                case 2:
                    x = cfg.rot_y == 0 ? pos.x - 100 : pos.x + 100;
                    y = cfg.rot_x == 0 ? pos.y + 165 : pos.y - 165;
                    break;
            }
            _tip_box.UpdateView(ALDAREX.GuideMgr.guideVO.forceClickBorderID, new Vector3(x, y, 0), true);
        }

        // In auto guide mode, the face clicks itself after 0.1s through agg.
        if (GuideMgr.isAutoGuide)
            BehaviourUtil.DelayCall(0.1f, agg);
    }

    //战斗失败，需要关闭战斗指引功能
    public void OnGameLose(ZEvent e)
    {
        // isBreak is true only during this call, so OnFightClick skips CloseGuide. It is reset so
        // later clicks close the guide normally.
        isBreak = true;
        OnFightClick(null);
        isBreak = false;
    }

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("GAMELOST", OnGameLose);
        _guide_tip.OnFinish();
        _guide_tip.gameObject.SetActive(false);
        _tip_box.gameObject.SetActive(false);
        if(null != _obj_show)
        {
            UnityEngine.Object.Destroy(_obj_show);
            _obj_show = null;
        }
        // Stops the delayed tap scheduled by OnFightClick, if it is still pending.
        BehaviourUtil.StopCoroutine(_delayId);
        isHaveGo = false;
        // Clears the ROTEPOINT_GUIDE state that OnOpen may have set in mode 2.
        ZEventCenter.DispatchEvent(new ZEvent("ROTEPOINT_GUIDE", false));
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _targer = null;
        _click_box = null;
        _guide_tip.OnDestroy();
        _tip_box.OnDestroy();
    }
    #endregion

    #region private function
    /// <summary>
    /// go is ignored, so the GAMELOST path's null call behaves the same except for isBreak.
    /// </summary>
    private void OnFightClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseGuide3dFightFace();
        //关闭buff
        if (_open_type == 1 && ALDAREX.GuideMgr.guideVO.fight_buff_id > 0)
            _targer.buffCtrl.RemoveBuffByID(ALDAREX.GuideMgr.guideVO.fight_buff_id);
        //状态没有被破坏过，关闭指引状态
        if (!isBreak)
            ALDAREX.GuideMgr.CloseGuide();

        // The tap on the target is replayed after 0.05s. Its id is kept so OnClose can cancel it.
        _delayId = BehaviourUtil.DelayCall(0.05f, OnTap);
    }

    private void OnTap()
    {
        switch (_open_type)
        {
            case 1:
                // Mode 1 taps at the waistpoint, not the headpoint used for placing the marker.
                Vector3 target = _targer.tr.Find("waistpoint").transform.position;
                GesturesMgr.instance.OnTap(Camera.main.WorldToScreenPoint(target));
                break;
            case 2:
                GesturesMgr.instance.OnTap(Camera.main.WorldToScreenPoint(_targe_pos));
                break;
        }
    }

    /// <summary>
    /// The collider is fetched on first use and cached; later calls only resize it.
    /// </summary>
    private void SetClickBoxSize(Vector3 size)
    {
        if (null == _click_box)
            _click_box = view.Obj_click_go.GetComponent<BoxCollider>();
        _click_box.size = size;
    }

    /// <summary>
    /// Invokes the click object's onClick as if it were tapped. OnInit set that handler to
    /// OnFightClick.
    /// </summary>
    private void agg()
    {
        UIEventListener listener = UIEventListener.Get(view.Obj_click_go.gameObject);
        listener.onClick(view.Obj_click_go.gameObject);
    }
    #endregion
}
