/*
 * Drives the small popup that describes one formation node. SetData or the two event handlers fill
 * the node fields, and SetDataView turns them into the name, the lock or level text, the current
 * and next attribute value and the upgrade cost. OnOpen and OnClose register and remove the same
 * two event listeners and the per-frame update, and OnOpen places the popup at
 * embattleData.curtipsPos and starts a timer. ZUpdate closes the popup through FaceCenter once
 * CloseCDTime has passed on TimeMgr.serverTime since the last OnOpen. GetLockContext builds the
 * prerequisite text and asks the EmbattleFaceMdt held by FaceCenter whether each prerequisite node
 * is at full level.
 */
using System.Collections.Generic;
using UnityEngine;
using UI;
using ZMG;

/// <summary>
/// EmbattleAttrInfoFace界面--UI逻辑部分
/// </summary>
public class EmbattleAttrInfoFaceMdt : MediatorBase<EmbattleAttrInfoFaceView>, IZUpdate
{
    /// <summary>
    /// 阵法属性数据界面状态枚举
    /// </summary>
    public enum PanelState
    {
        /// <summary>
        /// 关闭
        /// </summary>
        Close,

        /// <summary>
        /// 开启中
        /// </summary>
        Opening
    };

    /// <summary>
    /// 阵法ID
    /// </summary>
    private int embattleID;

    /// <summary>
    /// 时间间隔
    /// </summary>
    private double currentTime;

    /// <summary>
    /// 是否关闭界面
    /// </summary>
    private bool IsClose = false;

    /// <summary>
    /// The span of TimeMgr.serverTime after which ZUpdate closes an open popup, measured from
    /// currentTime.
    /// </summary>
    private const double CloseCDTime = 5d;

    /// <summary>
    /// 当前阵法属性界面状态
    /// </summary>
    public PanelState currentPanelState = PanelState.Close;


    /// <summary>
    /// 当前阵法属性界面数据
    /// </summary>
    private JSCEmbattleCfg curEmbattleCfg;

    /// <summary>
    /// 阵阵空位数据
    /// </summary>
    private EmbattleNode embattleNode;

    /// <summary>
    /// 阵法空位配置数据
    /// </summary>
    private JSCEmbattleNodeCfg embattleNodeCfg;

    /// <summary>
    /// 判断阵法空位是否解锁
    /// </summary>
    private bool isLock;

    /// <summary>
    /// 阵法空位是否升满级
    /// </summary>
    private bool isFullLevel;

    /// <summary>
    /// 面板信息
    /// </summary>
    public override PanelVO uiData
    {
        // Looks up this popup's PanelVO under PanelID.EmbattleAttrInfoFace each time the property
        // is read.
        get { return PanelData.GetPanelVO(PanelID.EmbattleAttrInfoFace); }
    }

    /// <summary>
    /// 页面数据清除
    /// </summary>
    public override void OnDestroy()
    {

    }

    /// <summary>
    /// 页面初始化
    /// </summary>
    public override void OnInit()
    {
    }

    /// <summary>
    /// 页面关闭
    /// </summary>
    public override void OnClose()
    {
        // Setting Close turns off ZUpdate's close check; the removals below undo exactly what
        // OnOpen registered.
        currentPanelState = PanelState.Close;

        CEvent.ZEventCenter.RemoveEventListener("Embattle_UpLevel", OnEventUpLevel);
        CEvent.ZEventCenter.RemoveEventListener("Embattle_UpDataAttitudeInfoPanel", ClickUpDatePanel);

        AllUpdate.RemoveUpdate(this);
    }

    /// <summary>
    /// 面板打开
    /// </summary>
    public override void OnOpen()
    {
        // Every OnOpen adds these two listeners, so it needs a matching OnClose before the next
        // OnOpen.
        CEvent.ZEventCenter.AddEventListener("Embattle_UpLevel", OnEventUpLevel);
        CEvent.ZEventCenter.AddEventListener("Embattle_UpDataAttitudeInfoPanel", ClickUpDatePanel);

        //重设面板位置
        view.mTransform.position = ALDAREX.GameDataMgr.embattleData.curtipsPos;

        // Opening plus a fresh currentTime restarts the auto-close countdown, so a reopen through
        // ClickUpDatePanel gets a full CloseCDTime again.
        currentPanelState = PanelState.Opening;
        currentTime = TimeMgr.serverTime;

        SetDataView();
        AllUpdate.AddUpdate(this);
    }

    /// <summary>
    /// 通知面板数据刷新
    /// </summary>
    /// <param name="ev"></param>
    void ClickUpDatePanel(CEvent.ZEvent ev)
    {
        // Closing first removes the listeners and the update registration that OnOpen adds again,
        // so a refresh leaves no duplicates; with null args the old node fields are kept, redrawn,
        // and the timer restarts.
        OnClose();
        if (ev.args != null)
        {
            SetData(ev.args);
        }
        OnOpen();
    }

    /// <summary>
    /// 界面Update
    /// </summary>
    public void ZUpdate()
    {
        // Example: opened at serverTime 100 with CloseCDTime 5, IsClose turns true at 105, and the
        // close fires only while the state is still Opening.
        IsClose = TimeMgr.serverTime - currentTime >= CloseCDTime ? true : false;
        if (currentPanelState == PanelState.Opening && IsClose)
        {
            ALDAREX.FaceCenter.CloseEmbattleAttrInfoFace();
        }
    }

    /// <summary>
    /// 处理通知事件
    /// </summary>
    /// <param name="z"></param>
    void OnEventUpLevel(CEvent.ZEvent z)
    {
        object[] objs = null;
        // A field is overwritten only when the event carries its position (0 id, 1 node, 2 node
        // config, 3 lock flag, 4 full-level flag); a shorter array keeps the earlier values for
        // the rest, and null args keep them all.
        if (z.args != null)
        {
            objs = z.args;
            if (objs.Length > 0)
            {
                embattleID = (int)objs[0];
            }
            if (objs.Length > 1)
            {
                embattleNode = (EmbattleNode)objs[1];
            }
            if (objs.Length > 2)
            {
                embattleNodeCfg = (JSCEmbattleNodeCfg)objs[2];
            }
            if (objs.Length > 3)
            {
                isLock = (bool)objs[3];
            }
            if (objs.Length > 4)
            {
                isFullLevel = (bool)objs[4];
            }
        }
        // The formation config is looked up again even without args, so the redraw uses the config
        // of the kept embattleID.
        curEmbattleCfg = CfgMgr.Instance.GetEmbattleCfg(embattleID);
        SetDataView();
    }

    /// <summary>
    /// 阵法空位升级按钮按下
    /// </summary>
    /// <param name="obj"></param>
    void OnUpLevel(GameObject obj)
    {
        // A locked node ignores the press entirely.
        if (isLock)
            return;
        // This is the same cost formula SetDataView shows, costbase + nodeLevel * costid_1; for
        // example 100 + 3 * 20 = 160 is checked against the TrigramNote balance.
        if (ALDAREX.GameDataMgr.playerData.TrigramNote >= (embattleNodeCfg.costbase + embattleNode.nodeLevel * embattleNodeCfg.costid_1))
        {
            // The request carries every entry of embattleData.PreUpgradeNodeList with its level,
            // not just this popup's node, tagged with this popup's embattleID.
            List<Request10707.EmbattleNodeIDList> notelist = new List<Request10707.EmbattleNodeIDList>();
            for (int i = 0; i < ALDAREX.GameDataMgr.embattleData.PreUpgradeNodeList.Count; i++)
            {
                notelist.Add(new Request10707.EmbattleNodeIDList()
                {
                    embattleNodeID = ALDAREX.GameDataMgr.embattleData.PreUpgradeNodeList[i].embattleNodeID,
                    level = (uint)ALDAREX.GameDataMgr.embattleData.PreUpgradeNodeList[i].nodeLevel
                });
            }
            MsgEmbattle.Instance.ReqEmbattleExpend(notelist.ToArray(), (uint)embattleID);
        }
        else
        {
            // Without enough TrigramNote, this opens the acquisition screen for that item, floats
            // error text 50038 and closes this popup.
            ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Wealth, ItemData.TRIGTAMNOTE);//暂时直接打开道具的获取途径
            ALDAREX.FaceCenter.OpenPropGetwayFace();
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, JSUtil.FormatUIString(50038));
            OnClick_Close(obj);
        }
    }

    /// <summary>
    /// 关闭按钮按下
    /// </summary>
    /// <param name="obj"></param>
    void OnClick_Close(GameObject obj)
    {
        ALDAREX.FaceCenter.CloseEmbattleAttrInfoFace();
    }

    /// <summary>
    /// 设置阵法空位属性界面数据
    /// </summary>
    /// <param name="datas"></param>
    public override void SetData(params object[] datas)
    {
        // Null datas changes nothing; otherwise at least four elements are needed, in the order
        // id, node, node config, lock flag, and a missing fifth element means not full level.
        if (datas != null)
        {
            embattleID = (int)datas[0];
            curEmbattleCfg = CfgMgr.Instance.GetEmbattleCfg(embattleID);
            embattleNode = (EmbattleNode)datas[1];
            embattleNodeCfg = (JSCEmbattleNodeCfg)datas[2];
            isLock = (bool)datas[3];
            if (datas.Length > 4)
            {
                isFullLevel = (bool)datas[4];
            }
            else
            {
                isFullLevel = false;
            }
        }
    }


    /// <summary>
    /// 刷新当前阵法空位属性
    /// </summary>
    public void SetDataView()
    {
        // Nothing is drawn until a formation config has been found; embattleNodeCfg is read
        // without its own check, so SetData or OnEventUpLevel must already have supplied it.
        if (curEmbattleCfg != null)
        {
            view.EmbattleName_txt.text = embattleNodeCfg.name;
            view.EmbattleIcon_sp.spriteName = embattleNodeCfg.icon;
            // A missing node counts as level 0, in the level label and in the attribute and cost
            // sections below.
            int nodeLevel = (embattleNode == null ? 0 : embattleNode.nodeLevel);

            // A locked node hides the level value and the cost. A locked node flagged full level
            // shows the activated text in green with no unlock text; otherwise it is grayed and
            // shows the unlock conditions from GetLockContext.
            if (isLock)
            {
                JSUtil.SetHui(view.EmbattleIcon_sp);

                if (isFullLevel)
                {
                    JSUtil.SetNotHui(view.EmbattleIcon_sp);
                    view.LevelLable_txt.text = JSUtil.GetGreenTxt(JSUtil.FormatUIString(50039));//已激活
                    view.LockContext_txt.text = string.Empty;
                }
                else
                {
                    JSUtil.SetHui(view.EmbattleIcon_sp);
                    view.LevelLable_txt.text = JSUtil.GetGrayTxt(JSUtil.FormatUIString(50029));
                    view.LockContext_txt.text = GetLockContext();
                }

                view.Level_txt.text = string.Empty;
                view.CostLable_go.SetActive(false);
            }
            else
            {
                JSUtil.SetNotHui(view.EmbattleIcon_sp);
                view.LevelLable_txt.text = JSUtil.FormatUIString(142);//等级
                // Shows the current level over the maximum, for example 3/10 when addtimes is 10.
                view.Level_txt.text = JSUtil.FormatUIString("{0}/{1}", nodeLevel, embattleNodeCfg.addtimes);
                view.CostLable_go.SetActive(true);

                view.LockContext_txt.text = "";
            }

            // The country label uses text index 710 plus countrytype, for example 712 for
            // countrytype 2, inserted into format 140.
            view.AttrName_txt.text = JSUtil.FormatUIString(140, JSUtil.FormatUIString(710 + curEmbattleCfg.countrytype));

            // function_type -1 means a value summed level by level; any other type uses a flat
            // per-level percentage taken from addprop.
            if (embattleNodeCfg.function_type == -1)
            {
                //当前属性值
                int nTotalCurrentAttributeValue = 0;
                // Level i adds addbase + i * addacount, so with addbase 100, addacount 50 and
                // level 3 the total is 100 + 150 + 200 = 450.
                for (int i = 0; i < nodeLevel; i++)
                {
                    nTotalCurrentAttributeValue += embattleNodeCfg.addbase + i * embattleNodeCfg.addacount;
                }
                // Damage bonus and reduction totals are shown divided by 100 with integer division
                // and a percent sign, so 450 becomes 4%; a zero total stays a plain 0.
                bool addBonus = embattleNodeCfg.addtype.Contains("damage_bonus")
                    || embattleNodeCfg.addtype.Contains("damage_reduce");

                // At or above addtimes the node is maxed: the current value turns green and the
                // next-value slot shows the activated text 50039 instead of a number.
                if (nodeLevel >= embattleNodeCfg.addtimes)
                {
                    view.AddHp_txt.text = JSUtil.GetGreenTxt(addBonus
                        && nTotalCurrentAttributeValue > 0 ? (nTotalCurrentAttributeValue / 100).ToString() + "%" : nTotalCurrentAttributeValue.ToString());
                    view.toAddHp_txt.text = JSUtil.GetGreenTxt(JSUtil.FormatUIString(50039));
                }
                else
                {
                    view.AddHp_txt.text = addBonus
                        && nTotalCurrentAttributeValue > 0 ? (nTotalCurrentAttributeValue / 100).ToString() + "%" : nTotalCurrentAttributeValue.ToString();
                    //下一级属性值
                    int nNextValue = nTotalCurrentAttributeValue + embattleNodeCfg.addbase + nodeLevel * embattleNodeCfg.addacount;
                    // The next level adds addbase + nodeLevel * addacount, for example 450 + 100 +
                    // 3 * 50 = 700, shown as 7% for bonus types; unlike the current value, it gets
                    // the percent sign even when it is zero.
                    view.toAddHp_txt.text = JSUtil.GetGreenTxt(addBonus
                        ? (nNextValue / 100).ToString() + "%" : nNextValue.ToString());
                }
            }
            else//升级增加其他属性，如暴击属性加成取百分比
            {
                //玩家当前增加的属性值
                int nCurrentValue = (embattleNodeCfg.addprop / 100) * nodeLevel;
                // addprop is divided by 100 before the multiply, so addprop 250 gives 2 per level:
                // level 3 shows 6% and the next level 8%.
                if (nodeLevel >= embattleNodeCfg.addtimes)
                {
                    view.AddHp_txt.text = JSUtil.GetGreenTxt(nCurrentValue.ToString() + "%");
                    view.toAddHp_txt.text = JSUtil.GetGreenTxt(JSUtil.FormatUIString(50039));
                }
                else
                {
                    view.AddHp_txt.text = nCurrentValue.ToString() + "%";
                    //下一级属性值
                    int nNextValue = (embattleNodeCfg.addprop / 100) * (nodeLevel + 1);
                    view.toAddHp_txt.text = JSUtil.GetGreenTxt(nNextValue.ToString() + "%");
                }
            }

            // The description text comes straight from the node config.
            view.AddHpLable_txt.text = embattleNodeCfg.des;

            //升级消耗
            int nNextLevelCostValue = (embattleNodeCfg.costbase + nodeLevel * embattleNodeCfg.costid_1);
            //TrigramNote只有1个
            if (nNextLevelCostValue > ALDAREX.GameDataMgr.playerData.TrigramNote)
            {
                // Red marks a cost above the current TrigramNote balance and green one that can be
                // paid; an equal amount counts as payable, matching the >= check in OnUpLevel.
                view.cost_txt.text = JSUtil.GetRedTxt(nNextLevelCostValue.ToString());
            }
            else
            {
                view.cost_txt.text = JSUtil.GetGreenTxt(nNextLevelCostValue.ToString());
            }
        }
    }

    /// <summary>
    /// 获取解锁条件
    /// </summary>
    /// <returns></returns>
    string GetLockContext()
    {
        string result = string.Empty;
        // frontzf holds comma-separated entries of the form nodeId_value. The value is passed with
        // the node name into format 50030, so every entry needs the underscore part, because
        // strs[1] is read.
        if (!string.IsNullOrEmpty(embattleNodeCfg.frontzf))
        {
            string[] lists = embattleNodeCfg.frontzf.Split(',');
            for (int i = 0; i < lists.Length; i++)
            {
                string[] strs = lists[i].Split('_');
                int index = int.Parse(strs[0]);
                // A leading id of 0 means no prerequisite and yields an empty string; a 0 in a
                // later entry is looked up like any other id.
                if (index == 0 && i == 0)
                {//没前置阵法
                    return result;
                }
                JSCEmbattleNodeCfg cfg = CfgMgr.Instance.GetEmbattleNodeCfg(index);
                // Unknown ids are skipped. Each known one becomes its own line, green when
                // EmbattleFaceMdt reports that node at full level in its current formation and
                // gray otherwise.
                if (cfg != null)
                {
                    result += (ALDAREX.FaceCenter.embattleFaceMdt.IsFullLevelNode(cfg.id) ? (JSUtil.GetGreenTxt(JSUtil.FormatUIString(50030, cfg.name, strs[1]))) : JSUtil.GetGrayTxt(JSUtil.FormatUIString(50030, cfg.name, strs[1]))) + "\n";
                }
            }
            // Drops the final newline and appends the gray text 50031, so two prerequisites give
            // two colored lines followed directly by that text; with no known prerequisite only
            // the gray text remains.
            return (result.Length > 1 ? result.Substring(0, result.Length - 1) : result) + JSUtil.GetGrayTxt(JSUtil.FormatUIString(50031, ""));
        }
        return result;
    }
}
