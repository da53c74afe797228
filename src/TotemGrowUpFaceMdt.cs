/*
 * Grow-up dialog for a single totem. SetData gives it a totem id and level. It shows the required
 * rune level, up to two material icons and the copper cost from upgrade row id*1000+level+1.
 * Pressing verify runs local checks for max level, rune levels, materials and copper, sends the
 * request and disables the button for 0.52 s. The "EV_TOTEMGROWUP" reply plays a success effect
 * and redraws, or schedules the dialog to close once max level is reached. UpdateShow must run
 * before a verify press, because it sets index, which GrowUpCheck reads.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;
using CEvent;
using ZMG;

/// <summary>
/// 图腾成长度突破界面
/// </summary>
public class TotemGrowUpFaceMdt : UI.MediatorBase<TotemGrowUpFaceView> {

    /// <summary>
    /// 所有图腾数据
    /// </summary>
    private TotemData data;

    /// <summary>
    /// These are the two material icon slots, built in OnInit from the first two children of
    /// growUp_grd.
    /// </summary>
    private InstanceIconItem[] growUpList;

    /// <summary>
    /// id and level come from SetData. index is the totem's position in m_TotemList and is set by
    /// UpdateShow.
    /// </summary>
    private int id;
    private int level;
    private int index;

    private bool enoughLevel;
    private bool isAuto;

    /// <summary>
    /// This list holds the handles of pending close timers, which ShutDownDelayList stops.
    /// </summary>
    List<uint> delayList = new List<uint>();

    /// <summary>
    /// This is the handle of the latest cooldown or effect timer. Each new DelayCall overwrites it,
    /// so OnClose stops only the most recent one.
    /// </summary>
    uint delayID;

    /// <summary>
    /// 获取当前界面配置数据
    /// </summary>
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.TotemGrowUpFace);
        }
    }

    /// <summary>
    /// 当前界面层数
    /// </summary>
    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }

    public override void SetData(params object[] datas)
    {
        // Null or empty arguments keep the previous id and level. Otherwise the first two entries
        // are unboxed as int, so they must be boxed ints.
        if (datas == null || datas.Length == 0)
        {
            return;
        }
        this.id = (int)datas[0];
        this.level = (int)datas[1];
    }

    /// <summary>
    /// 界面销毁
    /// </summary>
    public override void OnDestroy()
    {
        data = null;

        growUpList = null;

        delayList.Clear();
    }

    /// <summary>
    /// 在界面关闭时移除侦听
    /// </summary>
    public override void OnClose()
    {
        // The pending timers are stopped and the success effect is hidden, so nothing fires after
        // the dialog closes.
        BehaviourUtil.StopCoroutine(delayID);
        view.UIEffect_success_go.SetActive(false);
        ShutDownDelayList();

        if (delayList != null)
        {
            delayList.Clear();
        }
        ZEventCenter.RemoveEventListener("EV_TOTEMGROWUP", UpdateShow);
    }

    /// <summary>
    /// 在界面打开时添加侦听
    /// </summary>
    public override void OnOpen()
    {
        //设置界面层级
        view.growUpBtn_txt.depth = view.depth + 1;

        // Each open starts with auto off, the verify button enabled and the success effect hidden.
        AutoBtnState(false);
        SetButtonState(view.growYp_verify_go.gameObject, true);
        view.UIEffect_success_go.SetActive(false);

        // A null event draws the costs without playing the success effect.
        UpdateShow(null);

        ZEventCenter.AddEventListener("EV_TOTEMGROWUP", UpdateShow);
    }

    /// <summary>
    /// 界面数据初始化
    /// </summary>
    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.totemData;

        growUpList = new InstanceIconItem[2];
        for (int i = 0; i < growUpList.Length; i++)
        {
            growUpList[i] = new InstanceIconItem(view.growUp_grd.transform.GetChild(i), IconType.Icon_goods);
        }

        UIEventListener.Get(view.growYp_verify_go.gameObject).onClick = OnGrowUpClick;
        UIEventListener.Get(view.AutoBtnBG_go.gameObject).onClick = OnAutoClick;
        UIEventListener.Get(view.growUp_sp.gameObject).onClick = OnCloseClick;
    }

    /// <summary>
    /// 点击升级
    /// </summary>
    /// <param name="go"></param>
    private void OnGrowUpClick(GameObject go)
    {
        // Every list entry whose id matches is checked; the request is sent per passing entry.
        for (int i = 0; i < data.m_TotemList.Count; i++)
        {
            if (data.m_TotemList[i].id == id)
            {
                GrowUpCheck(data.m_TotemList[i]);
            }
        }
    }
    /// <summary>
    /// 切换自动状态
    /// </summary>
    /// <param name="go"></param>
    private void OnAutoClick(GameObject go)
    {
        AutoBtnState(!isAuto);
    }

    private void AutoBtnState(bool isState)
    {
        // The flag and the indicator object are kept in step.
        isAuto = isState;
        view.AutoBtn_go.SetActive(isState);
    }

    /// <summary>
    /// 请求升级检测条件
    /// </summary>
    /// <param name="info"></param>
    private void GrowUpCheck(Totem_Item info)
    {
        //当前图腾信息
        JSCTotemCfg curCfg = CfgMgr.Instance.GetTotemCfg(id);
        //当前图腾配置信息
        JSCTotemUpgradeCfg cfg = CfgMgr.Instance.GetTotemUpgradeCfg(info.id * 1000 + info.level + 1);
        //当前图腾最大等级限制
        if (info.level == curCfg.max_level)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.OTHER, 0, JSUtil.FormatUIString(300081));
            return;
        }
        //判断当前图腾的符文物品等级是否符合要求
        for(int i = 0;i < data.m_TotemList[index].runeList.Count; i++)
        {
            if (data.m_TotemList[index].runeList[i].level < cfg.totemup_armorylv)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.OTHER, 0, JSUtil.FormatUIString(300082));
                return;
            }
        }
        //判断物品数量是否充足
        if (cfg.itemID1 > 0 && cfg.itemNum1 > 0 && ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)cfg.itemID1) < cfg.itemNum1)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.OTHER, 0, JSUtil.FormatUIString(300083));
            return;
        }
        if (cfg.itemID2 > 0 && cfg.itemNum2 > 0 && ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)cfg.itemID2) < cfg.itemNum2)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.OTHER, 0, JSUtil.FormatUIString(300083));
            return;
        }
        //判断金钱是否充足
        if (cfg.itemID3 == ItemData.COPPERID && ALDAREX.GameDataMgr.playerData.Copper < cfg.itemNum3)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.OTHER, 0, JSUtil.FormatUIString(300084));
            return;
        }

        view.UIEffect_success_go.SetActive(false);

        MsgTotem.Instance.ReqTotemGrowUp((uint)info.id);
        //临时加一个冷却时间防止服务器不发回成功的情况
        SetButtonState(view.growYp_verify_go.gameObject, false);
        // This handle replaces any earlier one in delayID, so OnClose can cancel the re-enable.
        delayID = BehaviourUtil.DelayCall(0.52f, () =>
        {
            SetButtonState(view.growYp_verify_go.gameObject, true);
        });
    }

    /// <summary>
    /// 刷新突破数据
    /// </summary>
    private void UpdateShow(ZEvent ev)
    {
        // Close timers left from an earlier reply are stopped before redrawing.
        ShutDownDelayList();
        if (ev != null)
        {
            object[] datas = ev.args;
            // The success effect shows for 2 s. The hide step is skipped if the effect object no
            // longer exists.
            view.UIEffect_success_go.SetActive(true);
            delayID = BehaviourUtil.DelayCall(2f, () =>
            {
                if (view.UIEffect_success_go != null)
                {
                    view.UIEffect_success_go.SetActive(false);
                }
            });
            // A reply for another totem is only logged. Drawing continues with this dialog's own
            // id.
            if (id != int.Parse(datas[0].ToString()))
            {
                EDebug.LogError("非当前图腾突破 id 错误 ----------TotemGrowUpUI---------id =" + int.Parse(datas[0].ToString()));
            }
            JSCTotemCfg totemCfg = CfgMgr.Instance.GetTotemCfg(id);
            for (int i = 0; i < data.m_TotemList.Count; i++)
            {
                if (data.m_TotemList[i].id == id)
                {
                    level = int.Parse(datas[1].ToString());
                    // If the totem in the list has reached max level, closing is scheduled after
                    // 0.52 s. The method then returns without redrawing the costs.
                    if (data.m_TotemList[i].level >= totemCfg.max_level)
                    {
                        uint closeDelayID = BehaviourUtil.DelayCall(0.52f, () =>
                        {
                            ALDAREX.FaceCenter.CloseTotemGrowUpFace();
                        });
                        delayList.Add(closeDelayID);
                        return;
                    }
                }
            }
        }

        // index ends on the last matching entry. With no match, it keeps its previous value.
        for (int i = 0; i < data.m_TotemList.Count; i++)
        {
            if (data.m_TotemList[i].id == id)
            {
                index = i;
            }
        }

        JSCTotemUpgradeCfg cfg = CfgMgr.Instance.GetTotemUpgradeCfg(data.m_TotemList[index].id * 1000 + data.m_TotemList[index].level + 1);
        enoughLevel = true;
        // enoughLevel turns false if any rune is below the required armory level. That makes the
        // requirement text red instead of white.
        for (int i = 0; i < data.m_TotemList[index].runeList.Count; i++)
        {
            if (data.m_TotemList[index].runeList[i].level < cfg.totemup_armorylv)
            {
                enoughLevel = false;
            }
        }

        if (enoughLevel)
        {
            view.needNum_txt.text = JSUtil.GetWhiteTxt(JSUtil.FormatUIString(300016, cfg.totemup_armorylv));
        }
        else
        {
            view.needNum_txt.text = JSUtil.GetRedTxt(JSUtil.FormatUIString(300016, cfg.totemup_armorylv));
        }
        
            
        // A slot is shown only when its item id and count are both positive. The count turns red
        // when the player holds fewer than needed.
        if(cfg.itemID1 > 0 && cfg.itemNum1 > 0)
        {
            growUpList[0].SetIconType(() =>
            {
                growUpList[0].GoodsIcon.Initialize((uint)cfg.itemID1);
                string txt1 = "";
                if (ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)cfg.itemID1) >= cfg.itemNum1)
                {
                    txt1 = cfg.itemNum1.ToString();
                }
                else
                {
                    txt1 = JSUtil.GetRedTxt(cfg.itemNum1.ToString());
                }
                growUpList[0].GoodsIcon.SetGoodNum(txt1);
                growUpList[0].GoodsIcon.SetTipsFace(true);
                growUpList[0].mTransform.localPosition = new Vector3(growUpList[0].mTransform.localPosition.x, 32, 0);
            });
        }
        else
        {
            growUpList[0].Hide();
        }

        if (cfg.itemID2 > 0 && cfg.itemNum2 > 0)
        {
            growUpList[1].SetIconType(() =>
            {
                growUpList[1].GoodsIcon.Initialize((uint)cfg.itemID2);
                string txt2 = "";
                growUpList[1].GoodsIcon.Initialize((uint)cfg.itemID2);
                if (ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)cfg.itemID2) >= cfg.itemNum2)
                {
                    txt2 = cfg.itemNum2.ToString();
                }
                else
                {
                    txt2 = JSUtil.GetRedTxt(cfg.itemNum2.ToString());
                }
                growUpList[1].GoodsIcon.SetGoodNum(txt2);
                growUpList[1].GoodsIcon.SetTipsFace(true);
                growUpList[1].mTransform.localPosition = new Vector3(growUpList[1].mTransform.localPosition.x, 32, 0);
            });
        }
        else
        {
            growUpList[1].Hide();
        }
        

        // The copper text is updated only when the third item is copper. Otherwise it keeps
        // whatever it showed before.
        if (cfg.itemID3 == ItemData.COPPERID)
        {
            if (ALDAREX.GameDataMgr.playerData.Copper >= cfg.itemNum3)
            {
                view.moneyNeed_txt.text = cfg.itemNum3.ToString();
            }
            else
            {
                view.moneyNeed_txt.text = JSUtil.GetColorTxt(cfg.itemNum3.ToString(), JSUtil.s_ColorRed);
            }
        }

        view.growUp_grd.repositionNow = true;
    }

    private void SetButtonState(GameObject go, bool isState)
    {
        // When enabled, the sprite is white. When disabled, the red channel is 0 and the collider
        // is off, so the verify button ignores clicks during the cooldown.
        go.GetComponent<UISprite>().color = new Color(isState ? 1 : 0, 1, 1);
        go.GetComponent<BoxCollider>().enabled = isState;
    }

    /// <summary>
    /// 点击关闭界面
    /// </summary>
    /// <param name="go"></param>
    private void OnCloseClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseTotemGrowUpFace();
    }

    /// <summary>
    /// Every tracked close timer is stopped and the list is then cleared. The list is emptied even
    /// when it was already empty.
    /// </summary>
    private void ShutDownDelayList()
    {
        if (delayList != null)
        {
            if (delayList.Count != 0)
            {
                for (int i = 0; i < delayList.Count; i++)
                {
                    BehaviourUtil.StopCoroutine(delayList[i]);
                }
            }
        }
        delayList.Clear();
    }
}
