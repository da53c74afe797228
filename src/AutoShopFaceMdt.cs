/*
 * 自动商店面板逻辑
 */
using UnityEngine;
using System.Collections.Generic;
using ZMG;

public class AutoShopFaceMdt : UI.MediatorBase<AutoShopFaceView>
{

    /// <summary>
    /// Filled in OnOpen from the prop data and read later by the icon callbacks, GetTotalPrice and
    /// OnSureClick, so it must be loaded before any of them run.
    /// </summary>
    List<PropUnit> autoShopList;//自动商店道具列表
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.AutoShopFace);
        }
    }

    public override void OnClose()
    {
        // Resets every icon slot so that a shorter list on the next open leaves no stale icons
        // behind.
        for (int i = 0; i < view.IconArr.Length; i++)
        {
            view.IconArr[i].Clear();
        }
        autoShopList.Clear();
    }

    public override void OnOpen()
    {
        autoShopList = ALDAREX.GameDataMgr.propData.GetAutoShopProp();
        for (int i = 0; i < view.IconArr.Length; i++)
        {
            if (i < autoShopList.Count)
            {
                // Slots below the list count get an icon. The callback receives its slot index and
                // reads autoShopList at that index when it runs, so the list must still hold that
                // entry then.
                view.IconArr[i].SetIconType(i, (int ii) =>
                {
                    view.IconArr[ii].GoodsIcon.Initialize(autoShopList[ii].id);
                    view.IconArr[ii].GoodsIcon.SetGoodNum(autoShopList[ii].num);
                });
            }
            else
            {
                // Slots past the list count are emptied; with 2 props and 4 slots, slots 2 and 3
                // are cleared.
                view.IconArr[i].Clear();
            }
        }
        SetIconPos(autoShopList.Count);
        view.TotalPrice_txt.text = EString.EFormat("{0}", GetTotalPrice());
    }

    /// <summary>
    /// 设置Icon偏移
    /// </summary>
    void SetIconPos(int Num)
    {
        // Places the first Num icons symmetrically around x = 0, 180 units apart: 2 icons sit at
        // -90 and 90, and 4 sit at -270, -90, 90 and 270. For 0 or more than 4, no position
        // changes.
        switch (Num)
        {
            case 1:
                view.Icon01_go.transform.localPosition = new Vector3(0, 0, 0);
                break;
            case 2:
                view.Icon01_go.transform.localPosition = new Vector3(-90, 0, 0);
                view.Icon02_go.transform.localPosition = new Vector3(90, 0, 0);
                break;
            case 3:
                view.Icon01_go.transform.localPosition = new Vector3(-180, 0, 0);
                view.Icon02_go.transform.localPosition = new Vector3(0, 0, 0);
                view.Icon03_go.transform.localPosition = new Vector3(180, 0, 0);
                break;
            case 4:
                view.Icon01_go.transform.localPosition = new Vector3(-270, 0, 0);
                view.Icon02_go.transform.localPosition = new Vector3(-90, 0, 0);
                view.Icon03_go.transform.localPosition = new Vector3(90, 0, 0);
                view.Icon04_go.transform.localPosition = new Vector3(270, 0, 0);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 获取总价格
    /// </summary>
    int GetTotalPrice()
    {
        int sum = 0;
        for (int i = 0; i < autoShopList.Count; i++)
        {
            // Adds quantity times the config price for each prop; 3 props at price 50 plus 2 at
            // price 20 give 190.
            sum += (int)autoShopList[i].num * autoShopList[i].config.price;
        }
        // A negative sum, which int wraparound in unchecked arithmetic produces, is shown as
        // 2100000000 instead.
        if (sum < 0)
        {
            sum = 2100000000;
        }
        return sum;
    }

    public override void OnInit()
    {
        // Starts with an empty list so that Clear in OnClose or OnDestroy does not meet a null
        // list before the first open.
        autoShopList = new List<PropUnit>();
        UIEventListener.Get(view.Back_btn.gameObject).onClick = OnBackClick;
        UIEventListener.Get(view.Sure_btn.gameObject).onClick = OnSureClick;
    }

    public override void OnDestroy()
    {
        autoShopList.Clear();
    }

    void OnSureClick(GameObject go)
    {
        // Sends the whole prop list in one request, then closes the panel and plays sound 237.
        MsgShop.Instance.ReqAutoShopList(autoShopList);
        ALDAREX.FaceCenter.CloseAutoShopFace();
        ZMG.SoundMgr.PlaySound(237);
    }
    void OnBackClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseAutoShopFace();
    }
}
