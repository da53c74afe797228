/*
 * Runs the stage list face of the selected daily chapter. OnInit wraps each grid child in a
 * DailyCheckItem. OnOpen reads the chapter from levelData.curChapterId, listens for
 * PT_UPDATE_CHECKLIST and requests the endless level. When that event arrives, the items are
 * filled from the chapter's chckArr and the list may shift one cell left; OnClose undoes the
 * shift.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;
using CEvent;

public class DailyDekaronInofFaceMdt : MediatorBase<DailyDekaronInfoUIPanel>
{
    private List<DailyCheckItem> _checkList = new List<DailyCheckItem>();

    public override PanelVO uiData => PanelData.GetPanelVO(PanelID.DailyDekaronInfoFace);
    public override int needPanelNum => 3;

    /// <summary>
    /// Set on each open from levelData.curChapterId, and read by OnUpdateCheckList and
    /// SetMoveDirection.
    /// </summary>
    private ChapterUnit ct;

    /// <summary>
    /// Records whether an open shifted the list, so closing reverses only a shift that actually
    /// happened.
    /// </summary>
    private bool _listShifted;

    public override void OnInit()
    {
        for (int i = 0; i < view.Grid_grd.transform.childCount; i++)
        {
            GameObject go = view.Grid_grd.transform.GetChild(i).gameObject;
            DailyCheckItem item = new DailyCheckItem();
            item.OnAwake(go);
            _checkList.Add(item);
        }

        UIEventListener.Get(view.Button_close_go).onClick = (go) =>
        {
            ALDAREX.FaceCenter.CloseDailyDekaronInfoFace();
        };
    }

    public override void OnOpen()
    {
        view.list_pn.depth = view.depth + 1;
        ct = ALDAREX.GameDataMgr.levelData.GetChapterUnit(ALDAREX.GameDataMgr.levelData.curChapterId);

        ZEventCenter.AddEventListener("PT_UPDATE_CHECKLIST", OnUpdateCheckList);

        ReqDailyEndlessLevel();
    }

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("PT_UPDATE_CHECKLIST", OnUpdateCheckList);

        SetMoveDirection(2);
    }

    private void ReqDailyEndlessLevel()
    {
        int curIndex = ALDAREX.GameDataMgr.levelData.DailyEndlessLevel;
        int checkPointId = ALDAREX.GameDataMgr.levelData.GetCfgJointId(ALDAREX.GameDataMgr.levelData.curChapterId, 1);
        JSCEndlessCheckpointCfg curCfg = CfgMgr.Instance.GetEndlessCheckpointCfg(checkPointId);

        CheckPointUnit ccVo = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)curCfg.checkpointid);

        // The request is made for the chapter's stage 1, found through the checkpointid in its
        // endless config.
        MsgLevel.Instance.ReqEndlessLevel(ccVo.id);
    }

    private void OnUpdateCheckList(ZEvent ev)
    {
        for (int i = 0; i < _checkList.Count; i++)
        {
            // When the grid has more items than stages, the method returns here, leaving the extra
            // items unchanged and skipping the shift.
            if (i >= ct.chckArr.Length)
            {
                return;
            }

            _checkList[i].UpdateView(ct.chckArr[i]);
        }

        SetMoveDirection(1);
    }

    /// <summary>
    /// 1 shifts the list left by one cell when more than two stages are passed, 2 shifts it back
    /// only if it was shifted.
    /// </summary>
    private void SetMoveDirection(int type)
    {
        if (ct.passCheckLen > 2 && type == 1)
        {
            // Panel position and clipOffset move one cellWidth in opposite directions, which
            // scrolls the clipped content by one cell.
            view.list_pn.transform.localPosition += view.Grid_grd.cellWidth * Vector3.left;
            view.list_pn.clipOffset -= view.Grid_grd.cellWidth * Vector2.left;
            _listShifted = true;
        }
        else if (_listShifted && type == 2)
        {
            view.list_pn.transform.localPosition -= view.Grid_grd.cellWidth * Vector3.left;
            view.list_pn.clipOffset += view.Grid_grd.cellWidth * Vector2.left;
            _listShifted = false;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        ItemBase.ClearItemBase(_checkList);

        ct = null;
    }
}
