/*
 * Runs one forced-click guide step over the normal UI. Refresh, called on each open, reads the
 * current GuideVO and finds the guided button. It lifts the button from its parent into
 * Buttonpos_go and swaps its onClick for OnClickGuide, keeping the original in uiCilck.
 * OnClickGuide returns the button and its handler, calls Finish to hide effects and possibly close
 * the guide, then passes a real click to the original handler. EffectRefresh places the hand, ring
 * and lock effects after a short delay. GUIDE_NEXT, scene-load and GAMELOST events clean up or cut
 * the step short.
 */
using UnityEngine;
using CEvent;
using UI;
using Ixlarel.Asset;
using ZMG;

/// <summary>
/// 指引功能界面
/// </summary>
public class GuideFaceMdt : MediatorBase<GuideFaceView>, IZUpdate
{
    /// <summary>
    /// buttonTr is the guided button, or fullBox_tex in full-mask mode. btnParentTr is the button's
    /// original parent, used to put it back.
    /// </summary>
    public Transform buttonTr;
    public Transform btnParentTr;
    public GuideVO guideVO;
    public string arrowsText;
    public ForceClickType effectType;
    public int guideID;

    GuideTip _guide_tip;
    GuideTipBoxItem _guide_tip_box;
    /// <summary>
    /// Finish sets isMove when the step's config has mouse_move, so the next EffectRefresh slides
    /// the hand instead of placing it.
    /// </summary>
    bool isMove = false;
    Vector3 targetPos;
    uint delayID;
    TweenPosition tp = null;
    private bool isBreak = false;
    /// <summary>
    /// Holds the guided button's original onClick. OnClickGuide and OnOpenNextGuide restore it.
    /// </summary>
    System.Action<GameObject> uiCilck;

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.GuideFace); }
    }

    public override void OnClose()
    {
             
    }

    public override void OnOpen()
    {
        Refresh();
    }

    //进入下一场景，删掉当前所有按钮
    void OnStartLoadScene(ZEvent ev)
    {
        // Loading a scene destroys every object left under Buttonpos_go.
        if (view.Buttonpos_go.transform.childCount != 0)
        {
            for (int i = view.Buttonpos_go.transform.childCount - 1; i >= 0; i--)
            {
                GameObject.Destroy(view.Buttonpos_go.transform.GetChild(i).gameObject);
            }
        }
    }

    void OnOpenNextGuide(ZEvent ev)
    {             
        GuideVO vo = ev.arg as GuideVO;
        if(vo == null)
        {
            return;
        }
        else if(guideID == vo.guideId)
        {//下一个引导的ID和当前一致，无需清理按钮

        }
        else
        {//下一个引导不一致，需要清理按钮
            // When the next guide differs, the borrowed button goes back to its parent with its
            // original handler. If no button is tracked, any leftover children of Buttonpos_go are
            // destroyed instead.
            if (btnParentTr != null && buttonTr != null)
            {
                buttonTr.parent = btnParentTr;
                UIEventListener listioner = UIEventListener.Get(buttonTr.gameObject);
                listioner.onClick = uiCilck;
                buttonTr.gameObject.SetActive(false);
                buttonTr.gameObject.SetActive(true);
                buttonTr = null;
            }
            else if (view.Buttonpos_go.transform.childCount != 0)
            {
                for (int i = view.Buttonpos_go.transform.childCount - 1; i >= 0; i--)
                {
                    GameObject.Destroy(view.Buttonpos_go.transform.GetChild(i).gameObject);
                }
            }
        }        
    }

    #region 重写受List<MVC_Collections>监管的模块

    public override void OnInit()
    {
        // These two listeners live from OnInit to OnDestroy. GAMELOST is instead added in each
        // Refresh and removed in Finish.
        ZEventCenter.AddEventListener(SceneMgr.SCENE_START_LOAD, OnStartLoadScene);
        ZEventCenter.AddEventListener("GUIDE_NEXT", OnOpenNextGuide);

        GameObject guidTipBox = GameObject.Instantiate(AssetMgr.GetLoadedAsset<GameObject>("UI/GuideUI/GuideTipBox.prefab"));
        GameObject_Hierarchy.ChangeParent(guidTipBox, view.mTransform.gameObject, true);
        _guide_tip_box = new GuideTipBoxItem();
        _guide_tip_box.OnAwake(guidTipBox);
        tp = view.effect_shou_go.GetComponent<TweenPosition>();

        GameObject guid_tip_go = GameObject.Instantiate(AssetMgr.GetLoadedAsset<GameObject>("UI/GuideUI/GuideTip.prefab"));
        GameObject_Hierarchy.ChangeParent(guid_tip_go, view.mTransform.gameObject, true);
        _guide_tip = new GuideTip();
        _guide_tip.OnAwake(guid_tip_go);
        //全屏按钮也得响应buff中断
        UIEventListener.Get(view.fullBox_tex.gameObject).onClick = OnFullBox;

        UIEventListener.Get(view.Button_jump_go).onClick = OnJumpClick;
    }

    //皮肤跳过
    void OnJumpClick(GameObject go)
    {
        // Passing null to OnClickGuide finishes the step without running the button's own handler.
        ALDAREX.GuideMgr.isJump = true;
        OnClickGuide(null);
        ZEventCenter.DispatchEvent(new ZEvent(SceneMgr.JUMP_STORY));
    }

    void OnFullBox(GameObject go)
    {
        ZEventCenter.DispatchEvent(new ZEvent("ON_CLICK_BOX"));
    }

    void OnClickFullMask(GameObject go)
    {
        // In full-mask mode, fullBox_tex itself is the target. OnFullBox is restored so later
        // full-screen clicks dispatch ON_CLICK_BOX again.
        UIEventListener.Get(buttonTr.gameObject).onClick = OnFullBox;
        buttonTr = null;
        btnParentTr = null;
        Finish();
    }

    public override void OnDestroy()
    {
        ZEventCenter.RemoveEventListener(SceneMgr.SCENE_START_LOAD, OnStartLoadScene);
        ZEventCenter.RemoveEventListener("GUIDE_NEXT", OnOpenNextGuide);
        ZEventCenter.RemoveEventListener("GAMELOST", OnGameLose);
        AllUpdate.RemoveUpdate(this);
        isMove = false;
        buttonTr = null;
        btnParentTr = null;
        guideVO = null;
        tp = null;
        _guide_tip.OnDestroy();
        _guide_tip_box.OnDestroy();
    }
    #endregion

    //战斗失败，把指引关掉
    public void OnGameLose(ZEvent e)
    {
        // isBreak makes Finish skip closing the guide; it is reset once this call is done.
        isBreak = true;
        OnClickGuide(null);
        isBreak = false;
    }

    #region 自由方法
    public void Finish()
    {
        view.Button_jump_go.SetActive(false);
        AllUpdate.RemoveUpdate(this);

        ZEventCenter.RemoveEventListener("GAMELOST", OnGameLose);

        isMove = false;
        if (tp != null)
            tp.enabled = false;
        BehaviourUtil.StopCoroutine(delayID);
        view.effect_suoding_go.SetActive(false);
        // With mouse_move, the hand and full box stay visible and only the ring hides, so the next
        // step's hand moves on from here.
        if (guideVO.cfg.mouse_move == true)
        {
            isMove = true;
            view.effect_quan_go.SetActive(false);
        }
        else
        {
            view.effect_quan_go.SetActive(false);
            view.effect_shou_go.SetActive(false);
            view.fullBox_tex.gameObject.SetActive(false);
        }
        
        targetPos = Vector3.zero;
        _guide_tip.OnFinish();
        _guide_tip.gameObject.SetActive(false);
        _guide_tip_box.gameObject.SetActive(false);
        //关闭指引
        if (!isBreak && ALDAREX.GuideMgr.CanCloseGuide(GuideFunctionType.force_click))
            ALDAREX.GuideMgr.CloseGuide();
    }

    /// <summary>
    /// 刷新指引界面
    /// </summary>
    public void Refresh()
    {
        // Finish removes this listener, so a finished step stops reacting to GAMELOST.
        ZEventCenter.AddEventListener("GAMELOST", OnGameLose);
        guideVO = ALDAREX.GuideMgr.guideVO;
        guideID = guideVO.guideId;
        view.fullBox_tex.gameObject.SetActive(true);
        //不是点击guide
        if (guideVO.forceClickBtnType != 100)
        {
            // GetButtonTr also records the button's current parent in btnParentTr.
            buttonTr = GetButtonTr();

            // Running position and scale tweens on the button or its ancestors jump to their end
            // values and stop. This way the button sits at its final place before it is moved and
            // measured.
            TweenPosition[] arraytp = buttonTr.GetComponentsInParent<TweenPosition>();
            for (int i = 0; i < arraytp.Length; i++)
            {
                if (arraytp[i].enabled == true)
                {
                    arraytp[i].transform.localPosition = arraytp[i].to;
                    arraytp[i].enabled = false;
                }
            }

            TweenScale[] arrayts = buttonTr.GetComponentsInParent<TweenScale>();
            for (int i = 0; i < arrayts.Length; i++)
            {
                if (arrayts[i].enabled == true)
                {
                    arrayts[i].transform.localScale = arrayts[i].to;
                    arrayts[i].enabled = false;
                }
            }

            //全屏按钮指引不需要图片提示
            if (buttonTr.name != "fullmask(Clone)")
            {
                // Moving the button under Buttonpos_go lifts it above the full box.
                buttonTr.parent = view.Buttonpos_go.transform;
                view.fullBox_tex.gameObject.SetActive(true);
            }
            else
            {
                view.fullBox_tex.gameObject.SetActive(false);
            }

            UIEventListener listioner = UIEventListener.Get(buttonTr.gameObject);
            // The original handler is saved before OnClickGuide replaces it.
            uiCilck = listioner.onClick;
            listioner.onClick = OnClickGuide;
            // Deactivating and reactivating the object makes Unity run its disable and enable
            // callbacks again under the new parent.
            buttonTr.gameObject.SetActive(false);
            buttonTr.gameObject.SetActive(true);
        }
        //点击任意位置进行指引
        else
        {
            // For forceClickBtnType 100, fullBox_tex is the target, and any click on it ends the
            // step through OnClickFullMask.
            buttonTr = view.fullBox_tex.transform;
            UIEventListener.Get(buttonTr.gameObject).onClick = OnClickFullMask;
        }

        // A non-mandatory step hides the full box and registers ZUpdate, so any left mouse press
        // ends it.
        if(guideVO.NonMandatory)
        {
            //开启update
            AllUpdate.AddUpdate(this);
            view.fullBox_tex.gameObject.SetActive(false);
        }

        //如果有图文，显示。没有则关闭
        if (guideVO.tip_id > 0)
        {
            JSCGuideTipCfg cfg = CfgMgr.Instance.GetGuideTipCfg(guideVO.tip_id);
            if (null != cfg)
            {
                _guide_tip.gameObject.SetActive(true);
                //确保gameobject has be actived
                _guide_tip.UpdateView(guideVO.tip_id);
            }
            else
            {
                Debug.LogError("GuideTip 没找到相应的指引ID" + guideVO.tip_id);
            }
        }
        else
        {
            _guide_tip.gameObject.SetActive(false);
        }

        // The configured value is divided by 255, so 128 gives an alpha of about 0.502.
        view.fullBox_tex.alpha = guideVO.forceClickAphla / 255f;
        effectType = (ForceClickType)(guideVO.forceClickShowType);
        // 下个Update再刷新，因为指引位置生成需要布局完成后才能获得相对位置信息
        BehaviourUtil.DelayCall(0.02f, () =>
        {
            EffectRefresh();
        });
        ArrowDirection();

        // Auto guide invokes the target's current onClick after a delay. The delay is 0.5s when
        // groupId is 1004 and 0.1s otherwise.
        if (GuideMgr.isAutoGuide)
        {
            float time = 0.1f;
            if (guideVO.cfg.groupId == 1004)
                time = 0.5f;
            BehaviourUtil.DelayCall(time, () =>
            {
                UIEventListener listener = UIEventListener.Get(buttonTr.gameObject);
                listener.onClick(buttonTr.gameObject);
            });
        }
        // The jump button is shown only when groupId is 999999.
        view.Button_jump_go.SetActive(guideVO.cfg.groupId == 999999);
    }

    /// <summary>
    ///  指引位置刷新
    /// </summary>
    public void EffectRefresh()
    {
        if (null == buttonTr)
        {
            return;
        }
        // Every effect is placed at the button's local position plus forceClickEffPos.
        view.effect_suoding_go.transform.localPosition = buttonTr.localPosition + guideVO.forceClickEffPos;
        if (isMove == true)
        {
            view.effect_suoding_go.SetActive(true);
            view.effect_shou_go.SetActive(true);
            view.effect_quan_go.transform.localPosition = buttonTr.localPosition + guideVO.forceClickEffPos;
            view.effect_quan_go.SetActive(false);


            // The hand tweens from wherever it is to the target over 0.3s, and the ring appears
            // when the tween ends. delayID lets Finish cancel that pending step.
            targetPos = buttonTr.localPosition + guideVO.forceClickEffPos;
            tp.from = view.effect_shou_go.transform.localPosition;
            tp.to = targetPos;
            tp.duration = 0.3f;
            tp.ResetToBeginning();
            tp.PlayForward();
            //移动结束后显示光环
            delayID = BehaviourUtil.DelayCall(tp.duration, () =>
            {
                view.effect_quan_go.SetActive(true);
            });

        }
        else
        {
            view.effect_shou_go.transform.localPosition = buttonTr.localPosition + guideVO.forceClickEffPos;
            view.effect_quan_go.transform.localPosition = buttonTr.localPosition + guideVO.forceClickEffPos;
            // The lock effect shows at once. After 0.25s, the ring shows for ring and
            // ringAndFinger, and the hand shows for finger and ringAndFinger.
            if (effectType != ForceClickType.none)
            {
                view.effect_suoding_go.SetActive(true);
                delayID = BehaviourUtil.DelayCall(0.25f, () =>
                {
                    view.effect_quan_go.SetActive(effectType == ForceClickType.ring || effectType == ForceClickType.ringAndFinger);
                    view.effect_shou_go.SetActive(effectType == ForceClickType.finger || effectType == ForceClickType.ringAndFinger);
                });

            }
            else
            {
                view.effect_suoding_go.SetActive(false);
                view.effect_quan_go.SetActive(false);
                view.effect_shou_go.SetActive(false);
            }

        }

    }

    /// <summary>
    /// 图片刷新
    /// </summary>
    public void ArrowDirection()
    {
        if (guideVO.forceClickBorderID > 0)
        {
            _guide_tip_box.gameObject.SetActive(true);
            _guide_tip_box.UpdateView(guideVO.forceClickBorderID);
        }
        else
            _guide_tip_box.gameObject.SetActive(false);
    }

    private void OnClickGuide(GameObject go)
    {
        buttonTr.parent = btnParentTr;
        UIEventListener listioner = UIEventListener.Get(buttonTr.gameObject);
        // The handler is copied before the button is released. It runs after Finish, so the guide
        // step ends before the button's own action. It runs only for a real click (go not null);
        // ZUpdate, the jump button and GAMELOST pass null.
        var uc = uiCilck;
        listioner.onClick = uiCilck;
        buttonTr.gameObject.SetActive(false);
        buttonTr.gameObject.SetActive(true);
        buttonTr = null;
        btnParentTr = null;
        UIEventListener.Get(view.fullBox_tex.gameObject).onClick = OnFullBox;
        // fullBox_tex goes back under the panel root.
        view.fullBox_tex.transform.parent = view.mTransform;
        Finish();
        if (go != null && uc != null)
        {
            uc(go);
        }
    }
    
    /// <summary>
    /// 获得指引按钮tra
    /// </summary>
    /// <returns></returns>
    private Transform GetButtonTr()
    {
        Transform strReturn = null;
        strReturn = ALDAREX.UIMgr.GetBtnTrByGuideVO(guideVO);
        // btnParentTr is only updated when a button is found.
        if (strReturn != null)
            btnParentTr = strReturn.parent.transform;
        return strReturn;
    }

    public void ZUpdate()
    {
        // This runs only while registered (non-mandatory steps). A left press finishes the step
        // through OnClickGuide(null), so the button's own handler does not run.
        if (Input.GetMouseButtonDown(0))
        {
            OnClickGuide(null);
        }
    }
    #endregion
}
