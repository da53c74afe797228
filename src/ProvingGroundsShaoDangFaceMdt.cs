/*
 * Runs the sweep result panel. On open it sums the rewards of all sweep entries into one icon
 * list, resets a scroll list of sweep rows, and then scrolls the rows into view from ZUpdate. It
 * moves one row per half second, or one or more rows per frame once the play button sets fast
 * mode. After every row has been passed, PlayFinish places the reward summary under the last row
 * and shows the buttons and the drag area. OnInit has to run before OnOpen, since OnOpen uses the
 * wrap contents, scroll views and item wrappers it creates. ZUpdate is registered in OnOpen and
 * removed in OnClose.
 */
using System.Collections.Generic;
using Ixlarel.Asset;
using UI;
using UnityEngine;

public class ProvingGroundsShaoDangFaceMdt : MediatorBase<ProvingGroundsShaoDangFaceView>, IZUpdate
{
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.ProvingGroundsShaoDangFace); } }

    /// <summary>
    /// Map each row GameObject to its wrapper so RefreshSweep and RefreshIcon can look up the item
    /// for the object the wrap content passes in.
    /// </summary>
    private Dictionary<GameObject, ProvingGroundsIconItem> iconItemDic = new Dictionary<GameObject, ProvingGroundsIconItem>();
    private Dictionary<GameObject, ShaoDangItem> itemDic = new Dictionary<GameObject, ShaoDangItem>();

    private ProvingGroundsData data;
    private int curIndex;
    private MUIWrapContent list_warp;
    private UIScrollView list_sv;

    private MUIWrapContent iconlist_warp;
    private UIScrollView iconlist_sv;
    private List<ProvingGroundsSweepInfo.ItemInfo> itemInfoList;

    public override int needPanelNum { get { return 4; } }

    /// <summary>
    /// isPlaying gates ZUpdate, isFast skips the half-second wait, and timer accumulates frame time
    /// toward that wait.
    /// </summary>
    private bool isFast;
    private bool isPlaying;
    private float timer = 0;

    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        data = null;
        list_warp = null;
        list_sv = null;
        iconlist_warp = null;
        iconlist_sv = null;
        ItemBase.ClearItemBase(itemDic);
        ItemBase.ClearItemBase(iconItemDic);
        itemInfoList.Clear();
    }

    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.provingGroundsData;
        list_warp = view.Grid_grd.GetComponent<MUIWrapContent>();
        list_sv = view.Other_list_pn.GetComponent<UIScrollView>();
        iconlist_warp = view.reward_grd.GetComponent<MUIWrapContent>();
        iconlist_sv = view.reward_list_pn.GetComponent<UIScrollView>();
        UIEventListener.Get(view.Btn_Again_go).onClick = OnClickCloseBtn;
        UIEventListener.Get(view.Button_close_go).onClick = OnClickCloseBtn;
        UIEventListener.Get(view.play_go).onClick = OnClickPlayFinishBtn;
        // The row prefab must already be loaded; only five row objects are made, and RefreshSweep
        // refills them for each index it is given.
        var tempObj = AssetMgr.GetLoadedAsset<UnityEngine.GameObject>("UI/ProvingGroundsUI/ShaoDangItem.prefab");
        for (int i = 0; i < 5; i++)
        {
            var obj = NGUITools.AddChild(view.Grid_grd.gameObject, tempObj);
            ShaoDangItem ivi = new ShaoDangItem();
            ivi.OnAwake(obj);
            itemDic.Add(obj, ivi);
        }
        list_warp.LieShu = 1;
        list_warp.onInitializeItem = RefreshSweep;
        list_warp.maxIndex = 0;
        list_warp.enabled = true;
        list_warp.cullContent = false;

        // Reward cells come from children that already exist under reward_grd; none are
        // instantiated.
        for (int i = 0; i < view.reward_grd.transform.childCount; i++)
        {
            ProvingGroundsIconItem ivi = new ProvingGroundsIconItem();
            ivi.OnAwake(view.reward_grd.transform.GetChild(i).gameObject);
            iconItemDic.Add(view.reward_grd.transform.GetChild(i).gameObject, ivi);
        }
        iconlist_warp.LieShu = 1;
        iconlist_warp.onInitializeItem = RefreshIcon;
        iconlist_warp.maxIndex = 0;
        iconlist_warp.enabled = true;
        iconlist_warp.cullContent = false;
    }

    public override void OnOpen()
    {
        view.Other_list_pn.depth = view.depth + 1;
        view.reward_list_pn.depth = view.depth + 2;
        view.Close_pn.depth = view.depth + 3;
        AllUpdate.AddUpdate(this);
        curIndex = 0;
        view.SweepReward_go.SetActive(false);
        view.Btn_Again_go.SetActive(false);
        view.Button_close_go.SetActive(false);
        view.Other_list_pn.clipOffset = UnityEngine.Vector2.zero;
        view.Other_list_pn.transform.localPosition = new UnityEngine.Vector3(0, 56, 0);
        SetIconList();
        // Indices run from 0 down to minIndex, so for 7 sweeps minIndex is -6 and realIndex spans
        // 0..-6, which is why the refresh methods take Mathf.Abs.
        list_warp.minIndex = -(UnityEngine.Mathf.CeilToInt(data.provingGroundsSweepArr.Length) - 1);
        list_warp.ResetAllItem();
        list_sv.ResetPosition();
        // Dragging stays off while rows scroll in; PlayFinish turns it back on.
        SetEnableDragScrollView(false);

        isPlaying = true;
        isFast = false;
        timer = 0;
        // Called once right away so the first row appears without waiting half a second.
        PlayAni();
    }
    private void OnClickPlayFinishBtn(UnityEngine.GameObject go)
    {
        isFast = true;
    }
    public void OnClickCloseBtn(UnityEngine.GameObject go)
    {
        ALDAREX.FaceCenter.CloseProvingGroundsShaoDangFace();
    }
    private void RefreshSweep(UnityEngine.GameObject go, int wrapIndex, int realIndex)
    {
        ShaoDangItem item = itemDic[go];
        int index = UnityEngine.Mathf.Abs(realIndex);
        // Rows past the last sweep entry are hidden and left unfilled.
        if (index >= data.provingGroundsSweepArr.Length)
        {
            go.SetActive(false);
            return;
        }
        else
        {
            if (go.activeSelf == false) go.SetActive(true);
        }
        item.UpdateItem(data.provingGroundsSweepArr[index]);
    }
    private void RefreshIcon(UnityEngine.GameObject go, int wrapIndex, int realIndex)
    {
        ProvingGroundsIconItem item = iconItemDic[go];
        int index = UnityEngine.Mathf.Abs(realIndex);
        if (index >= itemInfoList.Count)
        {
            go.SetActive(false);
            return;
        }
        else
        {
            if (go.activeSelf == false) go.SetActive(true);
        }
        item.UpdateItem(itemInfoList[index]);
    }
    private void SetIconList()
    {
        // Same IDs are summed: 101 x2 in one sweep and 101 x3 in another give one entry, 101 x5.
        // The first occurrence is copied into a new ItemInfo, so the additions leave the sweep
        // entries unchanged.
        Dictionary<uint, ProvingGroundsSweepInfo.ItemInfo> dic = new Dictionary<uint, ProvingGroundsSweepInfo.ItemInfo>();
        uint itemId = 0;
        uint itemNum = 0;
        for (int i = 0; i < data.provingGroundsSweepArr.Length; i++)
        {
            if (data.provingGroundsSweepArr[i].itemList == null || data.provingGroundsSweepArr[i].itemList.Length == 0) continue;
            for (int j = 0; j < data.provingGroundsSweepArr[i].itemList.Length; j++)
            {
                itemId = data.provingGroundsSweepArr[i].itemList[j].itemID;
                itemNum = data.provingGroundsSweepArr[i].itemList[j].itemNum;
                if (dic.ContainsKey(itemId))
                {
                    dic[itemId].itemNum += itemNum;
                    continue;
                }
                var itemInfo = new ProvingGroundsSweepInfo.ItemInfo();
                itemInfo.itemID = itemId;
                itemInfo.itemNum = itemNum;
                dic.Add(itemId, itemInfo);
            }
        }
        itemInfoList = new List<ProvingGroundsSweepInfo.ItemInfo>(dic.Values);
        iconlist_warp.minIndex = -(UnityEngine.Mathf.CeilToInt(itemInfoList.Count) - 1);
        iconlist_warp.ResetAllItem();
        iconlist_sv.ResetPosition();
    }
    private void SetEnableDragScrollView(bool isEnable)
    {
        view.DragScroll_go.SetActive(isEnable);
    }

    /// <summary>
    /// Fast mode jumps six rows per call only while curIndex is above 10 and below Length - 10. For
    /// 30 entries, curIndex goes 11 → 17 → 23, then single steps to the end. The lower bound on
    /// Length - 10 means a jump never passes the last entry.
    /// </summary>
    private void PlayAni()
    {
        if (curIndex < data.provingGroundsSweepArr.Length)
        {
            if (isFast && curIndex > 10 && curIndex < data.provingGroundsSweepArr.Length - 10)
            {
                for (int i = 0; i < 6; i++)
                {
                    UpdatePosition();
                }
            }
            else
            {
                UpdatePosition();
            }
        }
        else
        {
            PlayFinish();
        }
    }
    private void UpdatePosition()
    {
        curIndex++;
        // The list panel stays put for the first three rows, then rises one cellHeight per row.
        // With curIndex = 5 and cellHeight 100, y = 256 and clipOffset is (-3, -198); for curIndex
        // ≤ 3, y = 56 and clipOffset is (-3, 2).
        if (curIndex - 3 > 0)
        {
            view.Other_list_pn.transform.localPosition = new UnityEngine.Vector3(0, 56 + ((curIndex - 3) * view.Grid_grd.cellHeight), 0);
            view.Other_list_pn.clipOffset = new UnityEngine.Vector2(-3, -(view.Other_list_pn.transform.localPosition.y - 58));
        }
        else
        {
            view.Other_list_pn.transform.localPosition = new UnityEngine.Vector3(0, 56, 0);
            view.Other_list_pn.clipOffset = new UnityEngine.Vector2(-3, -(view.Other_list_pn.transform.localPosition.y - 58));
        }
    }

    private void PlayFinish()
    {
        view.SweepReward_go.SetActive(true);
        // Places the summary just under the last row: with curIndex 4 and cellHeight 100, y =
        // -233.
        view.SweepReward_go.transform.localPosition = new UnityEngine.Vector3(-17, -((curIndex - 2) * view.Grid_grd.cellHeight) - 33, 0);
        // The list is pushed to its bottom only when there is more than one sweep entry.
        if (data.provingGroundsSweepArr.Length > 1) list_sv.ResetPositionDown();
        iconlist_warp.ResetAllItem();
        iconlist_sv.ResetPosition();
        view.Btn_Again_go.SetActive(true);
        view.Button_close_go.SetActive(true);
        SetEnableDragScrollView(true);
        // Clearing both flags turns ZUpdate into a no-op until the next OnOpen.
        isFast = false;
        isPlaying = false;
    }
    public void ZUpdate()
    {
        if (isPlaying)
        {
            // In fast mode PlayAni runs every frame and the timer is ignored.
            if (isFast)
            {
                PlayAni();
                return;
            }
            timer += UnityEngine.Time.deltaTime;
            if (timer > 0.5f)
            {
                // The timer restarts at 0 rather than subtracting 0.5, so any time past the
                // threshold is dropped.
                timer = 0;
                PlayAni();
            }
        }
    }
}
