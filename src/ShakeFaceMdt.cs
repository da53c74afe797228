/*
 * Runs the shake panel. OnInit wraps each child of the grid in a ShakeBoxItem, in child order.
 * OnOpen registers a per-frame update and two event listeners and refreshes the boxes; OnClose
 * removes all three registrations. Each shake unit i colours box i. When server time reaches the
 * next shake time, the panel requests fresh data and closes itself.
 */
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 摇摇乐主界面
/// </summary>
public class ShakeFaceMdt : UI.MediatorBase<ShakeUIPanel>, IZUpdate
{
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.ShakeFace); }
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_go).onClick = OnClickCloseBtn;
        Transform trans = view.Grid_grd.transform;
        // The child order under the grid fixes which shake unit each box shows.
        for (int i = 0; i < trans.childCount; i++)
        {
            GameObject go = trans.GetChild(i).gameObject;
            ShakeBoxItem item = new ShakeBoxItem();
            item.OnAwake(go);
            boxItemList.Add(item);
        }
    }

    public override void OnOpen()
    {
        // Registered here and removed in OnClose, so ZUpdate runs only while the panel is open.
        AllUpdate.AddUpdate(this);
        CEvent.ZEventCenter.AddEventListener<CEvent.ZEvent>("EV_SHAKE_13801", ResUpdateBoxs);
        CEvent.ZEventCenter.AddEventListener<CEvent.ZEvent>("EV_SHAKE_13803", ResOpenBox);
        UpdatePanel();
    }

    List<ShakeBoxItem> boxItemList = new List<ShakeBoxItem>();
    void UpdatePanel()
    {
        List<ShakeUnit> unitList = ALDAREX.GameDataMgr.shakeData.GetShakeUnitList();
        // Units and boxes are paired by index.
        for (int i = 0; i < unitList.Count; i++)
        {
            boxItemList[i].UpdateView(unitList[i].boxCorlor);
        }
    }

    public void ZUpdate()
    {
        // Checked on every update: once the next shake time is reached, new data is requested and
        // the panel closes.
        if (ZMG.TimeMgr.serverTime >= ALDAREX.GameDataMgr.shakeData.NextShakeTime())
        {
            //到时间了
            MsgShake.Instance.ReqShakeData();
            ALDAREX.FaceCenter.CloseShakeFace();
        }
    }

    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
        CEvent.ZEventCenter.RemoveEventListener<CEvent.ZEvent>("EV_SHAKE_13801", ResUpdateBoxs);
        CEvent.ZEventCenter.RemoveEventListener<CEvent.ZEvent>("EV_SHAKE_13803", ResOpenBox);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        UI.ItemBase.ClearItemBase<ShakeBoxItem>(boxItemList);
    }

    void OnClickCloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.CloseShakeFace();
    }

    void ResOpenBox(CEvent.ZEvent ev)
    {
        // A nonzero arg1 ends the handler without closing the panel or showing a reward.
        if ((uint)ev.arg1 != 0)
            return;

        Response13803 entry = (Response13803)ev.arg;
        //打开宝箱成功,关闭界面，打开奖励面板
        ALDAREX.FaceCenter.CloseShakeFace();
        // Only the first entry of itemList is passed to the reward panel, together with the
        // doublePrize value.
        ALDAREX.FaceCenter.OpenShakeRewardShowFace(entry.doublePrize,entry.itemList[0].itemID,entry.itemList[0].itemNum);
    }

    /// <summary>
    /// Each box-data event repaints every box from the current shake data.
    /// </summary>
    void ResUpdateBoxs(CEvent.ZEvent ev)
    {
        //接收到服务器信息刷新界面信息
        UpdatePanel();

    }
}
