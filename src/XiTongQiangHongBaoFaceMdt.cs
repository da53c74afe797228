/*
 * Mediator for a panel listing who received a red envelope. The header shows the sender's details
 * from redEnvelopesData, and the list shows hongBaoJiLuList through a wrap content. OnInit loads
 * the row prefab asynchronously and builds six reusable rows, keyed by GameObject in itemDic.
 * RefreshEquip fills a row when the wrap content moves it to a new index. OnOpen subscribes to
 * "EV_14003", which reruns hongBaoJiLu to redraw the list, and OnClose unsubscribes.
 */
using System;
using System.Collections.Generic;
using UI;
using UnityEngine;
using ZMG;

public class XiTongQiangHongBaoFaceMdt : MediatorBase<XiTongQiangHongBaoFaceView>
{
    private string hongBaoId;

    /// <summary>
    /// Envelope config id cached by upDatePanel. hongBaoJiLu reads it for the total count, which is
    /// why OnOpen calls upDatePanel first.
    /// </summary>
    private int lmID;

    /// <summary>
    /// Maps each row GameObject to its item wrapper for lookup in RefreshEquip.
    /// </summary>
    private Dictionary<GameObject, ItemBase> itemDic = new Dictionary<GameObject, ItemBase>();

    private InstanceIconItem Inicon_head_inicon = null;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.QiangHongBaoFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Btn_gaunBi_sp.gameObject).onClick = closeClick;
        ItemBase.ClearItemBase(itemDic);
        Ixlarel.Asset.AssetMgr.LoadAssetAsync("UI/QiangHongBaoUI/XiTongQiangHongBaoItem.prefab", delegate (Ixlarel.Asset.ABLoadOperation.AssetOperation ao)
        {
            var go = (GameObject)ao.GetAsset();
            for (int m = 0; m < 6; m++)
            {
                // Setting the drag scroll view on the loaded prefab before cloning gives every
                // clone the same scroll target.
                go.GetComponent<UIDragScrollView>().scrollView = view.Panel_LQXQ_pn.GetComponent<UIScrollView>();
                GameObject item = NGUITools.AddChild(this.view.Equipwrap.gameObject, go.gameObject);
                XiTongQiangHongBaoItem ui = new XiTongQiangHongBaoItem();
                ui.OnAwake(item);
                itemDic.Add(item, ui);

            }
            view.Equipwrap.onInitializeItem = new MUIWrapContent.OnInitializeItem(RefreshEquip);
            // Indices run from 0 down to -(count - 1). With 5 records, minIndex is -4 and
            // realIndex takes 0, -1, -2, -3, -4.
            view.Equipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.redEnvelopesData.hongBaoJiLuList.Count) - 1);
            view.Equipwrap.LieShu = 1f;
            view.Equipwrap.maxIndex = 0;
            view.Equipwrap.enabled = true;
            view.Equipwrap.cullContent = false;
            view.Equipwrap.ResetAllItem(false);
            view.lingQuXiangQing_sv.ResetPosition();
        });
        Inicon_head_inicon = new InstanceIconItem(view.Icon_go.transform, IconType.Icon_player);
    }

    private void RefreshEquip(GameObject go, int wrapIndex, int realIndex)
    {
        List<RobInfo> infos = ALDAREX.GameDataMgr.redEnvelopesData.hongBaoJiLuList;
        XiTongQiangHongBaoItem item = (XiTongQiangHongBaoItem)itemDic[go];
        // realIndex is zero or negative, so its absolute value is the list index. Rows past the
        // end are hidden, so with 0 records every row hides.
        int index = Mathf.Abs(realIndex);
        if (index >= infos.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
        {
            go.SetActive(true);
        }
        item.setPanel(infos[index]);

    }

    private void closeClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseXiTongQiangHongBaoFace();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        ItemBase.ClearItemBase(itemDic);
    }

    public override void OnClose()
    {
        CEvent.ZEventCenter.RemoveEventListener("EV_14003", hongBaoJiLu);
        Inicon_head_inicon.Clear();
    }

    public override void OnOpen()
    {
        UIPanel panel = view.mTransform.GetComponent<UIPanel>();
        // Puts the list panel one depth above this panel so it draws on top.
        view.Panel_LQXQ_pn.depth = panel.depth + 1;
        CEvent.ZEventCenter.AddEventListener("EV_14003", hongBaoJiLu);
        upDatePanel();
        // Passing null draws the list immediately without waiting for the event.
        hongBaoJiLu(null);
    }

    public void upDatePanel()
    {
        lmID = (int)ALDAREX.GameDataMgr.redEnvelopesData.lmID;
        view.lv_txt.text = JSUtil.FormatUIString(7, (int)ALDAREX.GameDataMgr.redEnvelopesData.roleLv);
        view.name_txt.text = ALDAREX.GameDataMgr.redEnvelopesData.roleName;
        view.zhanDouLi_txt.text = ALDAREX.GameDataMgr.redEnvelopesData.rolePower + "";
        view.liBao_txt.text = CfgMgr.Instance.GetLuckyMoneyNormalCfg(lmID).show_name;
        view.VIPBG_sp.spriteName = "vip" + ALDAREX.GameDataMgr.redEnvelopesData.roleVipLv;
        Inicon_head_inicon.SetIconType(() =>
        {
            Inicon_head_inicon.PlayerIcon.InitHeadOrFrame(ALDAREX.GameDataMgr.redEnvelopesData.roleHead, ALDAREX.GameDataMgr.redEnvelopesData.roleHeadFrame);
        });
    }


    public void hongBaoJiLu(CEvent.ZEvent go)
    {
        view.lingQu_txt.text = JSUtil.FormatUIString(60157, ALDAREX.GameDataMgr.redEnvelopesData.hongBaoJiLuList.Count, CfgMgr.Instance.GetLuckyMoneyNormalCfg(lmID).luckyNum);
        // The label shows received against the config's luckyNum. An empty list also shows string
        // 40819.
        if (ALDAREX.GameDataMgr.redEnvelopesData.hongBaoJiLuList.Count == 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROE_RIGHT, 0, JSUtil.FormatUIString(40819));
        }
        view.Equipwrap.onInitializeItem = new MUIWrapContent.OnInitializeItem(RefreshEquip);
        view.Equipwrap.ResetAllItem(false);
        view.lingQuXiangQing_sv.ResetPosition();
        // minIndex is recomputed here because the record count can change between events.
        view.Equipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.redEnvelopesData.hongBaoJiLuList.Count) - 1);
    }
}
