/*
 * Shows the rewards from hallOfFameData.finishData: the first three items fill fixed icons, and a
 * fourth fills the changeable icon. The player can pay gold with Req14413 to reroll the changeable
 * item, and each HALLOFFAME_14413 event updates the item and the next gold cost. OK and close both
 * send Req14411 and close the panel. finishData is cleared after it is read, so each set of
 * rewards is shown once.
 */
using System.Collections.Generic;
using UnityEngine;
using CEvent;
using UI;
using ZMG;

public class HallOfFameRewardFaceMdt : MediatorBase<HallOfFameRewardFaceView>
{
    // ---------- 属性 ------------
    private bool isChange = false;
    private uint preNeedGold = 0;
    /// <summary>
    /// The gold cost of the next reroll, as reported by the latest 14413 event; it is 0 right after
    /// opening.
    /// </summary>
    private uint needGold = 0;
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.HallOfFameRewardFace);
        }
    }

    // 面板中销毁的东西
    public override void OnDestroy()
    {
    }
    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("HALLOFFAME_14413", RefreshData);
    }
    /// <summary>
    /// 返回该面板打开时，需要做的保留操作
    /// </summary>
    public override int needPanelNum
    {
        get { return 10; }
    }

    // 初始化 生命周期只有一次
    public override void OnInit()
    {
    }

    // 外部参数传递接口
    public override void SetData(params object[] datas)
    {

    }

    // 加载完成后 操作过程中所需的初始化和开始表现
    public override void OnOpen()
    {
        ZEventCenter.AddEventListener("HALLOFFAME_14413", RefreshData);
        UIEventListener.Get(view.Button_change_go).onClick = (GameObject go) => {
            // The gold check uses the last reported cost, so the first reroll passes whenever Gold
            // is at least 0.
            if (ALDAREX.GameDataMgr.playerData.Gold < needGold)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_CODE, 0, JSUtil.FormatUIString(20008));
                return;
            }

            // isChange limits rerolls to one request per second; the delayed call clears it again.
            if (!isChange)
            {
                isChange = true;
                BehaviourUtil.DelayCall(1.0f, delegate {
                    isChange = false;
                });
                MsgHallOfFame.Instance.Req14413();
                preNeedGold = needGold;
            }
        };

        UIEventListener.Get(view.Button_ok_go).onClick = (GameObject go) => {

            MsgHallOfFame.Instance.Req14411();
            ALDAREX.FaceCenter.CloseHallOfFameRewardFaceMdt();
        };

        UIEventListener.Get(view.close_sp.gameObject).onClick = (GameObject go) => {
            MsgHallOfFame.Instance.Req14411();
            ALDAREX.FaceCenter.CloseHallOfFameRewardFaceMdt();
        };


        isChange = false;

        if (ALDAREX.GameDataMgr.hallOfFameData.finishData != null && ALDAREX.GameDataMgr.hallOfFameData.finishData.itemList != null)
        {
            List<Items> itemList = ALDAREX.GameDataMgr.hallOfFameData.finishData.itemList;
            if (itemList.Count > 0)
            {
                view.item1.SetIconType(delegate
                {
                    view.item1.GoodsIcon.Initialize(itemList[0].id);
                    view.item1.GoodsIcon.SetGoodNum(itemList[0].num);
                    view.item1.GoodsIcon.SetTipsFace(true);
                });
            }
            if (itemList.Count > 1)
            {
                view.item2.SetIconType(delegate
                {
                    view.item2.GoodsIcon.Initialize(itemList[1].id);
                    view.item2.GoodsIcon.SetGoodNum(itemList[1].num);
                    view.item2.GoodsIcon.SetTipsFace(true);
                }
                );
            }
            if (itemList.Count > 2)
            {
                view.item3.SetIconType(delegate
                {
                    view.item3.GoodsIcon.Initialize(itemList[2].id);
                    view.item3.GoodsIcon.SetGoodNum(itemList[2].num);
                    view.item3.GoodsIcon.SetTipsFace(true);
                }
                );
            }
            // The fourth reward goes into the changeable icon, which the reroll replaces.
            if (itemList.Count > 3)
            {
                view.changeIcon.SetIconType(delegate
                {
                    view.changeIcon.GoodsIcon.Initialize(itemList[3].id);
                    view.changeIcon.GoodsIcon.SetGoodNum(itemList[3].num);
                    view.changeIcon.GoodsIcon.SetTipsFace(true);
                }
                );
            }
        }
        // Cleared after reading, so HallOfFameFaceMdt.OnData, which checks for a non-null
        // finishData, does not open this panel again for the same rewards.
        ALDAREX.GameDataMgr.hallOfFameData.finishData = null;

        preNeedGold = 0;
        needGold = 0;
        // The cost display is reset to 0 until the first 14413 event arrives.
        view.gold_txt.text = needGold.ToString();
    }

    void RefreshData(ZEvent ev)
    {
        // All three event arguments must be boxed uints: the new item id, its count, and the gold
        // cost of the next reroll.
        uint itemId = (uint)ev.arg;
        uint itemNum  = (uint)ev.arg1;
        needGold = (uint)ev.arg2;

        view.gold_txt.text = needGold.ToString();

        // Replaces the changeable icon with the newly rolled item.
        view.changeIcon.SetIconType(delegate
        {
            view.changeIcon.GoodsIcon.Initialize(itemId);
            view.changeIcon.GoodsIcon.SetGoodNum(itemNum);
            view.changeIcon.GoodsIcon.SetTipsFace(true);
        });
    }
}
