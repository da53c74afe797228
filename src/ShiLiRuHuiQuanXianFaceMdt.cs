/*
 * Editor for the union join conditions. It has two wrapping selectors: one for the application
 * type, drawn from leiXingArr, and one for the minimum level, drawn from levelList. OnOpen
 * preloads both from the current ShiLiData. Confirm sends ReqSheZhiTiaoJian with the type index
 * and the level, using 0 when no level limit is chosen.
 */
using System;
using System.Collections.Generic;
using UI;
using UnityEngine;

public class ShiLiRuHuiQuanXianFaceMdt : MediatorBase<ShiLiRuHuiQuanXianFaceView>
{
    /// <summary>
    /// Index 0 holds the text entry 60038. Indexes 1 and up hold numeric level strings, starting at
    /// the level in function config 11.
    /// </summary>
    private List<string> levelList;
    private int leiXing;
    private int level;
    /// <summary>
    /// leiXing indexes this array, so valid values are 0 to 2.
    /// </summary>
    public int[] leiXingArr = new int[] { 60035, 60036, 60037 };

    /// <summary>
    /// Steps forward through levelList and wraps from the last entry back to index 0. djZuoClick
    /// steps backward and wraps from 0 to the last entry.
    /// </summary>
    private void djYouClick(GameObject go)
    {
        this.level++;
        if (this.level > (this.levelList.Count - 1))
        {
            this.level = 0;
        }
        base.view.dengJiXianZhi_txt.text = this.levelList[this.level];
    }

    private void djZuoClick(GameObject go)
    {
        this.level--;
        if (this.level < 0)
        {
            this.level = this.levelList.Count - 1;
        }
        base.view.dengJiXianZhi_txt.text = this.levelList[this.level];
    }

    public override void OnDestroy()
    {
    }

    public override void OnInit()
    {
        UIEventListener.Get(base.view.Btn_lxZuo_sp.gameObject).onClick = new Action<GameObject>(this.lxZuoClick);
        UIEventListener.Get(base.view.Btn_lxYou_sp.gameObject).onClick = new Action<GameObject>(this.lxYouClick);
        UIEventListener.Get(base.view.Btn_djZuo_sp.gameObject).onClick = new Action<GameObject>(this.djZuoClick);
        UIEventListener.Get(base.view.Btn_djYou_sp.gameObject).onClick = new Action<GameObject>(this.djYouClick);
        UIEventListener.Get(base.view.Btn_QueRen_sp.gameObject).onClick = new Action<GameObject>(this.queRenClick);
        UIEventListener.Get(base.view.Btn_QuXiao_sp.gameObject).onClick = new Action<GameObject>(this.quXiaoClick);
    }

    public override void OnClose()
    {
    }

    public override void OnOpen()
    {
        // enterType is used directly as an index into leiXingArr, so it must be 0, 1 or 2.
        this.leiXing = (int) ALDAREX.GameDataMgr.shiLiData.enterType;
        base.view.shengQingLeiXing_txt.text = JSUtil.FormatUIString(this.leiXingArr[this.leiXing], new object[0]);
        this.levelList = new List<string>();
        this.levelList.Add(JSUtil.FormatUIString(60038, new object[0]));
        // If the config level is 20 and MaxLevel is 100, the list has 82 entries: the label, then
        // "20" through "100".
        for (int i = CfgMgr.Instance.GetFunctionCfg(11).level; i <= ALDAREX.GameDataMgr.playerData.MaxLevel; i++)
        {
            this.levelList.Add(i + "");
        }
        if (ALDAREX.GameDataMgr.shiLiData.enterLv > 0)
        {
            // Maps the stored level to a list index. With enterLv 25 and a config level of 20, the
            // index is 25 - 20 + 1 = 6, which holds "25".
            this.level = (((int) ALDAREX.GameDataMgr.shiLiData.enterLv) - CfgMgr.Instance.GetFunctionCfg(11).level) + 1;
            base.view.dengJiXianZhi_txt.text = this.levelList[this.level];
        }
        else
        {
            this.level = 0;
            base.view.dengJiXianZhi_txt.text = this.levelList[0];
        }
    }

    /// <summary>
    /// Steps forward through the three types and wraps from 2 back to 0. lxZuoClick wraps from 0 to
    /// 2.
    /// </summary>
    private void lxYouClick(GameObject go)
    {
        this.leiXing++;
        if (this.leiXing > (this.leiXingArr.Length - 1))
        {
            this.leiXing = 0;
        }
        base.view.shengQingLeiXing_txt.text = JSUtil.FormatUIString(this.leiXingArr[this.leiXing], new object[0]);
    }

    private void lxZuoClick(GameObject go)
    {
        this.leiXing--;
        if (this.leiXing < 0)
        {
            this.leiXing = this.leiXingArr.Length - 1;
        }
        base.view.shengQingLeiXing_txt.text = JSUtil.FormatUIString(this.leiXingArr[this.leiXing], new object[0]);
    }

    /// <summary>
    /// Index 0 is the text entry, so it is sent as level 0. Any other index parses its level string
    /// back to a number.
    /// </summary>
    private void queRenClick(GameObject go)
    {
        uint level = 0;
        if (this.level > 0)
        {
            level = uint.Parse(this.levelList[this.level]);
        }
        else
        {
            level = 0;
        }
        // The panel stays open after sending. Only quXiaoClick closes it.
        MsgShiLi.Instance.ReqSheZhiTiaoJian((uint) this.leiXing, level);
    }

    private void quXiaoClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseShiLiRuHuiQuanXian();
    }

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.ShiLiRuHuiQuanXianFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 1;
        }
    }
}
