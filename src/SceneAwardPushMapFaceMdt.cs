/*
 * Plays back the results in levelData.SweepDataList as SweepItem rows in a scrolling grid, one row
 * at a time, then shows the extra reward block and enables scrolling. Play reschedules itself
 * through BehaviourUtil.DelayCall with _delay_time until every row exists. Each row after the
 * second raises _move_count, and ZUpdate eases the grid upward toward that target. Tapping the
 * background drops the delay to zero so the remaining rows appear at once. Reste stops the pending
 * calls, destroys the rows and restores positions; it runs on open and on close.
 */
using System.Collections.Generic;
using Ixlarel.Asset;
using UnityEngine;

/// <summary>
/// 主城推图奖励界面
/// </summary>
public class SceneAwardPushMapFaceMdt : UI.MediatorBase<SceAwardPushMapPanel>, IZUpdate
{
    /// <summary>
    /// The delay between rows during normal playback.
    /// </summary>
    private const float DELAY_TIME = 0.5f;
    /// <summary>
    /// Multiplier for the per-frame Lerp factor in ZUpdate.
    /// </summary>
    private const float MOVE_SPEED = 5;
    /// <summary>
    /// The number of rows that fit before the grid starts moving up.
    /// </summary>
    private const int SHOW_ITEM_MAX_NUM = 2;

    /// <summary>
    /// Handles returned by DelayCall, kept so Reste and OnStopPlayAni can stop those calls.
    /// </summary>
    uint _delayId;
    uint _delayId_extra;
    /// <summary>
    /// Number of row heights the grid is raised; the target y is _move_count * 208.
    /// </summary>
    int _move_count;

    List<SweepItem> _itemList = new List<SweepItem>();
    int _index = 0;
    private float _delay_time = DELAY_TIME;

    CheckPointUnit _curCheck;

    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.ScePushMapAwardFace); } }
    public override int needPanelNum { get { return 3; } }
    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_go.gameObject).onClick = OnClosePanel;
        UIEventListener.Get(view.SpriteBG_go.gameObject).onClick = OnStopPlayAni;
        UIEventListener.Get(view.Button_ok_go.gameObject).onClick = OnClosePanel;
    }

    public override void OnOpen()
    {
        AllUpdate.AddUpdate(this);
        // The BJ panel goes two depths above this panel and the sweep panel one above.
        view.BJ_pn.depth = view.panel.depth + 2;
        view.Panel_sweep_pn.depth = view.panel.depth + 1;
        Reste();
        Play();
    }

    public void ZUpdate()
    {
        // For example, _move_count 2 gives a target y of 416, and the grid covers 5*deltaTime of
        // the remaining distance each frame.
        view.Grid_item_grd.transform.localPosition = Vector3.Lerp(view.Grid_item_grd.transform.localPosition, new Vector3(0, _move_count * 208, 0), UnityEngine.Time.deltaTime * MOVE_SPEED);
    }

    public override void OnClose()
    {
        // Closing requests push map info and empties the award list.
        MsgPushMap.Instance.ReqGetPushMapInfo();
        CEvent.ZEventCenter.RemoveEventListener("EV_PUSHMAP_AWARD", ResSweep);
        ALDAREX.GameDataMgr.levelData.listAwardPushMap.Clear();
        AllUpdate.RemoveUpdate(this);
        _curCheck = null;
        Reste();
    }


    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    void Reste()
    {
        _move_count = 0;
        _index = 0;
        _delay_time = DELAY_TIME;

        // Removes any SpringPanel, the NGUI component that animates a panel's position, before the
        // position is reset below.
        if (view.Panel_sweep_pn.GetComponent<SpringPanel>() != null)
            UnityEngine.Object.Destroy(view.Panel_sweep_pn.GetComponent<SpringPanel>());

        view.Panel_sweep_pn.transform.localPosition = new Vector3(0, 313);
        view.Panel_sweep_pn.clipOffset = Vector2.zero;

        view.Grid_item_grd.transform.localPosition = Vector3.zero;

        // The extra reward block is parked under the root and hidden; ShowSweepExtraReward moves
        // it back into the scrolling panel.
        view.SceSweepReward_go.transform.parent = view.mTransform;
        view.SceSweepReward_go.SetActive(false);
        view.SpriteScroll_box.enabled = false;

        // Stopping both pending calls keeps an old sequence from adding rows after the reset.
        BehaviourUtil.StopCoroutine(_delayId);
        BehaviourUtil.StopCoroutine(_delayId_extra);

        UI.ItemBase.ClearItemBase(_itemList);
    }

    void Play()
    {
        // Once every result has a row, the extra rewards follow after 0.3 seconds. Otherwise one
        // row is created, numbered from 1, and the next call is scheduled.
        if (_index >= ALDAREX.GameDataMgr.levelData.SweepDataList.Count)
        {
            _delayId_extra = BehaviourUtil.DelayCall(0.3f, ShowSweepExtraReward);
        }
        else
        {
            CreatItem(ALDAREX.GameDataMgr.levelData.SweepDataList[_index], _index + 1);
            _delayId = BehaviourUtil.DelayCall(_delay_time, Play);
            _index++;

            global::ZMG.SoundMgr.PlaySound(248);
        }
    }

    //滚动结束
    void PlayEnd()
    {
        view.Panel_sweep_pn.gameObject.SetActive(false);
        view.Panel_sweep_pn.gameObject.SetActive(true);

        view.SpriteScroll_box.enabled = true;
    }

    void CreatItem(ResChapterFinishData data, int posIndex)
    {
        GameObject itemGo = GameObject_Instantiate.Instantiate(AssetMgr.GetLoadedAsset<GameObject>("UI/SceneUI/SweepItem.prefab"));
        GameObject_Hierarchy.ChangeParent(itemGo, view.Grid_item_grd.gameObject);
        // Row n sits at y = -208 * (n - 0.5), so row 1 is at -104, row 2 at -312 and row 3 at
        // -520.
        itemGo.transform.localPosition = new Vector3(0, -208 * (posIndex - 0.5f));
        SweepItem item = new SweepItem();
        item.OnAwake(itemGo);
        item.UpdateView(data, posIndex, true);
        _itemList.Add(item);

        // From the third row on, each row raises the grid one step; with 4 rows the grid ends at
        // 416, which puts rows 3 and 4 where rows 1 and 2 started.
        if (posIndex > SHOW_ITEM_MAX_NUM)
            _move_count++;
    }
    /// <summary>
    /// 显示额外奖励
    /// </summary>
    void ShowSweepExtraReward()
    {
        // Placed inside the scrolling panel so it scrolls with the rows.
        view.SceSweepReward_go.transform.parent = view.Panel_sweep_pn.transform;
        view.SceSweepReward_go.SetActive(true);

        PlayEnd();
    }

    void ResSweep(CEvent.ZEvent ev)
    {
        ALDAREX.GameDataMgr.levelData.enter_surp_cound -= 1;
        if (ALDAREX.GameDataMgr.levelData.enter_surp_cound < 0)
        {
            ALDAREX.GameDataMgr.levelData.enter_surp_cound = 0;
        }

        CEvent.ZEventCenter.RemoveEventListener("EV_PUSHMAP_AWARD", ResSweep);
        ALDAREX.GameDataMgr.levelData.SweepDataList = (List<ResChapterFinishData>)ev.arg;
        CheckPointUnit check = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit();

        Reste();
        Play();
    }

    void OnClosePanel(GameObject go)
    {
        ALDAREX.FaceCenter.CloseAwardPushMapFace();
    }

    void OnStopPlayAni(GameObject go)
    {
        // Once every row has been created, a tap does nothing.
        if (_index >= ALDAREX.GameDataMgr.levelData.SweepDataList.Count) return;

        // Cancels the pending step and sets the delay to zero, so the remaining rows chain with no
        // wait.
        BehaviourUtil.StopCoroutine(_delayId);
        _delay_time = 0;
        Play();
    }
}
