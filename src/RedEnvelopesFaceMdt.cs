/*
 * Runs the red envelope panel, which has a grab tab and an out tab, each backed by a wrap grid
 * listing entries of redEnvelopesData. OnInit loads the item prefab asynchronously; once it
 * arrives, twelve pooled items are cloned into each grid, all keyed by GameObject in
 * redEnvelopesItemDic. The grids then call RefreshGrab or RefreshOut to fill a pooled item for a
 * list position. The tab clicks record the state, swap the tab containers and call UpdateFace,
 * which prunes and sorts both lists, resizes the grids, sets the tab buttons and updates the two
 * notify badges; between OnOpen and OnClose UpdateFace also runs on "EV_REDENVELOPESINFO".
 */
using System.Collections.Generic;
using Ixlarel.Asset;
using UI;
using UnityEngine;
using CEvent;

public class RedEnvelopesFaceMdt : MediatorBase<RedEnvelopesFaceView>
{
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.OpenRedEnvelopesFace); } }
    RedEnvelopesData data;

    /// <summary>
    /// 记录界面的显示状态
    /// </summary>
    public enum RedPackageState
    {
        /// <summary>
        /// Grab is 0 and Out is 1, the int values stored in redEnvelopesData.state.
        /// </summary>
        Grab,
        Out,
    }
    /// <summary>
    /// 初始红包状态
    /// </summary>
    public RedPackageState FaceState;
    public Dictionary<GameObject, RedEnvelopesItem> redEnvelopesItemDic = new Dictionary<GameObject, RedEnvelopesItem>();
    public List<GrabRedEnvelopesPersonalUnit> GrabListUnit = new List<GrabRedEnvelopesPersonalUnit>();
    public List<OutRedEnvelopesPersonalUnit> OutListUnit = new List<OutRedEnvelopesPersonalUnit>();

    public void SetData(int type)
    {
        // Any int is cast without checking; a value other than 0 or 1 matches neither branch in
        // UpdateFace, so no tab buttons are switched.
        FaceState = (RedPackageState)type;
        ALDAREX.GameDataMgr.redEnvelopesData.state = type;
    }

    /// <summary>
    /// Recomputed by every UpdateFace: true when some out entry has sentState 0, and it drives the
    /// NT_RedEnvelopes_Out badge.
    /// </summary>
    bool isCanOutRed = false;
    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("EV_REDENVELOPESINFO", this.UpdateFace);
    }

    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.redEnvelopesData;
        // Both variants of each tab button get the badge, since UpdateFace shows one variant or
        // the other depending on the tab.
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_GrabRedEnvelope1_sp.gameObject, 80, NotifyType.NT_RedEnvelopes_Grab, new Vector3(136, 25, 0));
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_GrabRedEnvelope2_sp.gameObject, 80, NotifyType.NT_RedEnvelopes_Grab, new Vector3(136, 25, 0));
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_OutRedEnvelopes1_sp.gameObject, 80, NotifyType.NT_RedEnvelopes_Out, new Vector3(136, 25, 0));
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_OutRedEnvelopes2_sp.gameObject, 80, NotifyType.NT_RedEnvelopes_Out, new Vector3(136, 25, 0));

        // Until this callback runs, the grids have no child items to fill.
        AssetMgr.LoadAssetAsync("UI/RedEnvelopesUI/RedEnvelopesItem.prefab", (ao) =>
        {
            ItemBase.ClearItemBase(redEnvelopesItemDic);
            GameObject go = (GameObject)ao.GetAsset();
            // Twelve pooled items at four per row give three rows that are reused while scrolling;
            // the index mapping in RefreshGrab and RefreshOut relies on the four per row.
            for (int i = 0; i < 12; i++)
            {
                // The drag target is set on the loaded prefab before cloning, so each clone
                // scrolls the grab panel; it is set again to the out panel before the second loop.
                go.GetComponent<UIDragScrollView>().scrollView = view.Panel_RedEnvelopesPropsG_pn.GetComponent<UIScrollView>();
                GameObject child = NGUITools.AddChild(view.grid_RedEnvelopesPropsG_warp.gameObject, go);
                RedEnvelopesItem redEnvelopesItem = new RedEnvelopesItem();
                redEnvelopesItem.OnAwake(child);
                redEnvelopesItemDic.Add(child, redEnvelopesItem);
            }
            view.grid_RedEnvelopesPropsG_warp.LieShu = 4;
            view.grid_RedEnvelopesPropsG_warp.onInitializeItem = RefreshGrab;
            view.grid_RedEnvelopesPropsG_warp.maxIndex = 0;
            // Rows run from 0 down to minIndex; for example, 9 grab entries give ceil(9/4) = 3
            // rows and a minIndex of -2.
            view.grid_RedEnvelopesPropsG_warp.minIndex = -(Mathf.CeilToInt((float)data._grabRedEnvelopesPersonalList.Count / 4) - 1);
            view.grid_RedEnvelopesPropsG_warp.enabled = true;
            view.grid_RedEnvelopesPropsG_warp.cullContent = false;

            for (int i = 0; i < 12; i++)
            {
                go.GetComponent<UIDragScrollView>().scrollView = view.Panel_RedEnvelopesPropsO_pn.GetComponent<UIScrollView>();
                GameObject child = NGUITools.AddChild(view.grid_RedEnvelopesPropsO_warp.gameObject, go);
                RedEnvelopesItem redEnvelopesItem = new RedEnvelopesItem();
                redEnvelopesItem.OnAwake(child);
                redEnvelopesItemDic.Add(child, redEnvelopesItem);
            }
            view.grid_RedEnvelopesPropsO_warp.LieShu = 4;
            view.grid_RedEnvelopesPropsO_warp.onInitializeItem = RefreshOut;
            view.grid_RedEnvelopesPropsO_warp.maxIndex = 0;
            view.grid_RedEnvelopesPropsO_warp.minIndex = -(Mathf.CeilToInt((float)data._outRedEnvelopesPersonalList.Count / 4) - 1);
            view.grid_RedEnvelopesPropsO_warp.enabled = true;
            view.grid_RedEnvelopesPropsO_warp.cullContent = false;

            // Items are filled first and the scroll views are then reset, so both lists start from
            // their first row.
            view.grid_RedEnvelopesPropsG_warp.ResetAllItem();
            view.panel_RedEnvelopesPropsG_sv.ResetPosition();

            view.grid_RedEnvelopesPropsO_warp.ResetAllItem();
            view.panel_RedEnvelopesPropsO_sv.ResetPosition();
        });

        UIEventListener.Get(view.Button_Close_btn.gameObject).onClick = OnBackClick;
        UIEventListener.Get(view.Button_GrabRedEnvelope2_sp.gameObject).onClick = GrabRedClick;
        UIEventListener.Get(view.Button_OutRedEnvelopes2_sp.gameObject).onClick = OutRedClick;
        UIEventListener.Get(view.Button_Help_btn.gameObject).onClick = HelpClick;
    }

    public override void OnOpen()
    {
        // The two scroll panels are drawn one depth above the face.
        view.Panel_RedEnvelopesPropsG_pn.depth = view.depth + 1;
        view.Panel_RedEnvelopesPropsO_pn.depth = view.depth + 1;

        FaceState = (RedPackageState)ALDAREX.GameDataMgr.redEnvelopesData.state;

        FaceState = RedPackageState.Grab;
        if (FaceState == RedPackageState.Grab)
        {
            GrabRedClick(null);
        }
        else if (FaceState == RedPackageState.Out)
        {
            OutRedClick(null);
        }
        ZEventCenter.AddEventListener("EV_REDENVELOPESINFO", this.UpdateFace);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        data = null;
        redEnvelopesItemDic.Clear();
        GrabListUnit.Clear();
        OutListUnit.Clear();
    }

    void RefreshGrab(GameObject go, int wrapIndex, int realIndex)
    {
        RedEnvelopesItem redEnvelopesItem = redEnvelopesItemDic[go];
        // realIndex counts rows as 0, -1, -2 and wrapIndex is the pool slot, so the column is
        // wrapIndex % 4; for realIndex -2 and wrapIndex 5 the entry is 8 + 1 = 9.
        int index = Mathf.Abs(realIndex * 4) + (wrapIndex % 4);
        // Slots past the end of the list are hidden, for example positions 9 to 11 of the last row
        // when there are 9 entries; a later fill reactivates them.
        if (index >= data._grabRedEnvelopesPersonalList.Count)
        {
            go.SetActive(false);
            return;
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
        }
        redEnvelopesItem.UpdateGrabItem(data._grabRedEnvelopesPersonalList[index]);
    }
    void RefreshOut(GameObject go, int wrapIndex, int realIndex)
    {
        RedEnvelopesItem redEnvelopesItem = redEnvelopesItemDic[go];
        // Same row and column mapping as RefreshGrab, applied to the out list.
        int index = Mathf.Abs(realIndex * 4) + (wrapIndex % 4);
        if (index >= data._outRedEnvelopesPersonalList.Count)
        {
            go.SetActive(false);
            return;
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
        }
        redEnvelopesItem.UpdateOutItem(data._outRedEnvelopesPersonalList[index]);
    }

    void OnBackClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseRedEnvelopesFace();
    }
    void GrabRedClick(GameObject go)
    {
        // OnOpen calls this with null, so the go argument is never read.
        ALDAREX.GameDataMgr.redEnvelopesData.state = (int)RedPackageState.Grab;
        view.Obj_RedEnvelopesOut_go.SetActive(false);
        view.Obj_RedEnvelopesGrab_go.SetActive(true);
        FaceState = RedPackageState.Grab;
        UpdateFace(null);
    }
    void OutRedClick(GameObject go)
    {
        ALDAREX.GameDataMgr.redEnvelopesData.state = (int)RedPackageState.Out;
        view.Obj_RedEnvelopesGrab_go.SetActive(false);
        view.Obj_RedEnvelopesOut_go.SetActive(true);
        FaceState = RedPackageState.Out;
        UpdateFace(null);
    }
    void HelpClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(500027), JSUtil.FormatUIString(500028));
    }

    #region Logic

    /// <summary>
    /// 更新显示
    /// </summary>
    public void UpdateFace(ZEvent ev)
    {
        // The flag starts false on every call and is set again only from the current out list.
        isCanOutRed = false;
        data.RestData();
        if (data._outRedEnvelopesPersonalList != null)
        {
            // Count is re-read on every pass, so the loop follows any change RemoveOutUnit makes
            // to the list while it walks it.
            for (int i = 0; i < data._outRedEnvelopesPersonalList.Count; i++)
            {
                data.RemoveOutUnit(data._outRedEnvelopesPersonalList[i].lmUID);
            }
            for (int x = 0; x < data._outRedEnvelopesPersonalList.Count; x++)
            {
                if (data._outRedEnvelopesPersonalList[x].sentState == 0)
                {
                    isCanOutRed = true;
                }
            }
        }
        //排序方式——状态->发送时间
        data._outRedEnvelopesPersonalList.Sort(OutSort);
        // Grab entries are ordered by isRobbed first and by sendTime second, both through
        // JSUtil.CompareTo; List.Sort is not stable, so fully equal entries may swap places.
        data._grabRedEnvelopesPersonalList.Sort(Sort);

        // Row counts are recomputed after pruning and sorting so that both grids match the new
        // list sizes.
        view.grid_RedEnvelopesPropsO_warp.minIndex = -(Mathf.CeilToInt((float)data._outRedEnvelopesPersonalList.Count / 4) - 1);
        view.grid_RedEnvelopesPropsO_warp.ResetAllItem();
        view.panel_RedEnvelopesPropsO_sv.ResetPosition();

        view.grid_RedEnvelopesPropsG_warp.minIndex = -(Mathf.CeilToInt((float)data._grabRedEnvelopesPersonalList.Count / 4) - 1);
        view.grid_RedEnvelopesPropsG_warp.ResetAllItem();
        view.panel_RedEnvelopesPropsG_sv.ResetPosition();

        // The current tab shows its variant 1 button and the other tab shows its variant 2, which
        // is the only variant given a click handler in OnInit, so only the other tab can be
        // chosen.
        if (FaceState == RedPackageState.Grab)
        {
            view.Button_GrabRedEnvelope1_sp.gameObject.SetActive(true);
            view.Button_GrabRedEnvelope2_sp.gameObject.SetActive(false);
            view.Button_OutRedEnvelopes1_sp.gameObject.SetActive(false);
            view.Button_OutRedEnvelopes2_sp.gameObject.SetActive(true);
        }
        else if (FaceState == RedPackageState.Out)
        {
            view.Button_OutRedEnvelopes1_sp.gameObject.SetActive(true);
            view.Button_OutRedEnvelopes2_sp.gameObject.SetActive(false);
            view.Button_GrabRedEnvelope1_sp.gameObject.SetActive(false);
            view.Button_GrabRedEnvelope2_sp.gameObject.SetActive(true);
        }

        // The grab badge stays on while canGrabList has entries, which ReceiveFaceMdt removes as
        // envelopes are grabbed.
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_RedEnvelopes_Grab, ALDAREX.GameDataMgr.redEnvelopesData.canGrabList.Count > 0, 0);
        ALDAREX.NotifyMgr.Notify(NotifyType.NT_RedEnvelopes_Out, isCanOutRed, 0);
    }
    //排序方式——是否已抢->发送时间
    public int Sort(GrabRedEnvelopesPersonalUnit redData1, GrabRedEnvelopesPersonalUnit redData2)
    {
        // isRobbed decides first, and sendTime is compared only on a tie.
        int result = (JSUtil.CompareTo(redData1.isRobbed, redData2.isRobbed));
        if (result == 0)
        {
            result = (JSUtil.CompareTo(redData1.sendTime, redData2.sendTime));
        }
        return result;
    }

    //排序方式——状态->发送时间
    public int OutSort(OutRedEnvelopesPersonalUnit outRedData1, OutRedEnvelopesPersonalUnit outRedData2)
    {
        int result = (JSUtil.CompareTo(outRedData1.sentState, outRedData2.sentState));
        if (result == 0)
        {
            // On a sentState tie, the values returned by Time() decide the order.
            result = (JSUtil.CompareTo(outRedData1.Time(), outRedData2.Time()));
        }
        return result;
    }

    #endregion
}
