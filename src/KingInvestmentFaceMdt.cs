/*
 * Runs the king investment screen. OnInit binds the shared investment data, starts building one
 * rebate item per rebate entry from a prefab that loads asynchronously, and wires the invest and
 * back buttons. OnOpen requests the current investment info and listens for reward, push and info
 * events, and each of these refreshes the screen through UpdateView. OnClose removes those same
 * three listeners. The invest button asks for a recharge with the data's recharge ID, and
 * OnDestroy tears down each rebate item that was created.
 */
using Ixlarel.Asset;
using UnityEngine;
using CEvent;

public class KingInvestmentFaceMdt : UI.MediatorBase<KingInvestmentFaceView>
{
    public RebateItem[] rebateItems;
    public KingInvestmentData kingInvestmentData;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.kingInvestmentFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("EV_KINGINVESTMENT_REWARD", UpdateView);
        ZEventCenter.RemoveEventListener("EV_KINGINVESTMENT_PUSH", UpdateView);
        ZEventCenter.RemoveEventListener("EV_KINGINVESTMENT_INFO", UpdateView);
    }

    public override void OnOpen()
    {
        // Puts the rebate panel one depth above this panel so that it draws on top.
        view.Panel_Rebate_pn.depth = view.depth + 1;

        //获取王者投资的数据
        MsgKingInvestment.Instance.ReqKingInvestmentInfo();

        ZEventCenter.AddEventListener("EV_KINGINVESTMENT_REWARD", UpdateView);
        ZEventCenter.AddEventListener("EV_KINGINVESTMENT_PUSH", UpdateView);
        ZEventCenter.AddEventListener("EV_KINGINVESTMENT_INFO", UpdateView);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        for (int i = 0; i < rebateItems.Length; i++)
        {
            if (rebateItems[i] != null)
            {
                rebateItems[i].OnDestroy();
            }
        }

        rebateItems = null;
    }

    public override void OnInit()
    {
        kingInvestmentData = ALDAREX.GameDataMgr.kingInvestmentData;
        kingInvestmentData.DataInit();

        // The array is sized here but filled only when the prefab arrives, so its slots stay null
        // until then; this is why UpdateView and OnDestroy check each slot for null.
        rebateItems = new RebateItem[kingInvestmentData.rebateList.Length];
        AssetMgr.LoadAssetAsync("UI/KingInvestmentUI/RebateItem.prefab", (ao) =>
        {
            // If OnDestroy has already set the array to null before the load finishes, no items
            // are built.
            if (rebateItems == null)
                return;
            GameObject prefab = (GameObject)ao.GetAsset();
            for (int i = 0; i < rebateItems.Length; i++)
            {
                GameObject itemGo = NGUITools.AddChild(view.Grid_Rebate_grd.gameObject, prefab);
                rebateItems[i] = new RebateItem();
                rebateItems[i].OnAwake(itemGo);
                rebateItems[i].Init(kingInvestmentData.rebateList[i]);
            }
            view.Grid_Rebate_grd.Reposition();
        });

        UIEventListener.Get(view.Invest_btn.gameObject).onClick = OnBuyClick;
        UIEventListener.Get(view.Back_btn.gameObject).onClick = OnBackClick;

        view.originalPrice_txt.text = JSUtil.ConvertFormatUIString(666672);
        view.currentPrice_txt.text = JSUtil.ConvertFormatUIString(666673);
    }

    void UpdateView(ZEvent e)
    {
        // While inDay is true the buy button is hidden and the remaining-days label shows 30 minus
        // day; for example, day 12 shows 18.
        view.Invest_btn.gameObject.SetActive(!kingInvestmentData.inDay);
        view.LastRebateNum_txt.gameObject.SetActive(kingInvestmentData.inDay);
        if (kingInvestmentData.inDay)
        {
            view.LastRebateNum_txt.text = JSUtil.FormatUIString(40820, 30 - kingInvestmentData.day);
        }

        for (int i = 0; i < rebateItems.Length; i++)
        {
            if (rebateItems[i] != null)
            {
                rebateItems[i].Init(kingInvestmentData.rebateList[i]);
            }
        }
    }

    void OnBuyClick(GameObject go)
    {
        MsgVip.Instance.ReqRecharge(ALDAREX.GameDataMgr.kingInvestmentData.rechargeID);
    }

    void OnBackClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseKingInvestmentFace();
    }
}
