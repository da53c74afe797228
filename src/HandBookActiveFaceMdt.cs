/*
 * Shows a reward popup that reveals the handbook rewards one at a time, at most five per page, and
 * closes once every reward has been seen. OnOpen builds one HBRewardItem per reward entry,
 * positions them with SortItems, then starts ShowRewards after the background scale tween.
 * ShowRewards re-schedules itself every SHOW_TIME seconds until the page is full. OnEnsurButton
 * then either drops the shown items and starts the next page, or runs the close callback and
 * closes the panel. Pending delays are tracked in delayIDs so OnClose can stop them.
 */
using UnityEngine;
using System.Collections.Generic;
using ZMG;

public class HandBookActiveFaceMdt : UI.MediatorBase<HandBookActiveFaceView>
{
    public const float SHOW_TIME = 0.15f;
    private const int MAX_SHOW_PROP_NUM = 5;
    private TweenWidth[] rewardPanelTween;
    private System.Action OnCloseBack;
    private System.Action OnOpenBack;
    private int showIndex;
    private float width;
    private bool isShowHero;
    private List<HandBookUnit> rewardDataList = new List<HandBookUnit>();
    private List<HBRewardItem> rewardItemList = new List<HBRewardItem>();
    private List<uint> delayIDs = new List<uint>();

    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.HandBookActiveFace); } }


    /// <summary>
    /// Element 0 becomes the open callback and element 1 the close callback; entries that are not
    /// System.Action are ignored, so either may stay null.
    /// </summary>
    public override void SetData(params object[] data)
    {
        if (data != null && data.Length > 0)
        {
            //进入回调
            if (data[0] is System.Action)
            {
                OnOpenBack = (System.Action)data[0];
            }
            if (data.Length > 1 && data[1] is System.Action)
            {
                OnCloseBack = (System.Action)data[1];
            }
        }
    }

    public override void OnInit()
    {
        JSUtil.SetAnchor(view.BG_go.GetComponent<UIWidget>(), 414, -458, -2, 2, go);
        UIEventListener.Get(view.Ensure_go).onClick = OnEnsurButton;
        rewardPanelTween = view.BG_go.GetComponents<TweenWidth>();
        // Cell width is cached because SortItems uses it to space the items and centre the grid.
        width = view.Reward_grd.cellWidth;
    }

    public override void OnOpen()
    {
        view.RewardStr_txt.text = ALDAREX.GameDataMgr.propData.rewardStr;
        isShowHero = false;
        SoundMgr.PlaySound(236);
        float t = 0;
        // A showIndex of 0 means a fresh reveal; otherwise the delay stays 0 and revealing resumes
        // at once from the current index.
        if (showIndex == 0)
        {
            view.Ensure_go.SetActive(false);
            // The effect is turned off then on so Unity re-enables it and it plays again.
            view.UIEffect_go.SetActive(false);
            view.UIEffect_go.SetActive(true);

            for (int i = 0; i < rewardPanelTween.Length; i++)
            {
                rewardPanelTween[i].ResetToBeginning();
                rewardPanelTween[i].PlayForward();
            }

            // The open callback fires once, on the first reveal, and is cleared so a later reopen
            // does not repeat it.
            if (OnOpenBack != null)
            {
                OnOpenBack();
                OnOpenBack = null;
            }

            rewardDataList = ALDAREX.GameDataMgr.handBookData.GetRewardsList();
            for (int i = 0; i < rewardDataList.Count; i++)
            {
                var newTransform = GameObject_Instantiate.Instantiate(Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>("UI/HandBookUI/HBRewardItem.prefab"));
                GameObject_Hierarchy.ChangeParent(newTransform, view.Reward_grd.gameObject, true);
                HBRewardItem compItem = new HBRewardItem();
                compItem.OnAwake(newTransform);
                compItem.Hide();
                compItem.UpdateView(rewardDataList[i]);
                rewardItemList.Add(compItem);
            }
            SortItems();
            // Reveals start only after the background's scale tween has finished.
            t = view.BG_go.GetComponent<TweenScale>().duration;
        }
        delayIDs.Add(BehaviourUtil.DelayCall(t, ShowRewards));
    }

    public override void OnClose()
    {
        ALDAREX.GameDataMgr.propData.rewardStr = "";
        // Stopping every pending delay keeps ShowRewards from running against a closed panel.
        for (int i = 0; i < delayIDs.Count; i++)
        {
            BehaviourUtil.StopCoroutine(delayIDs[i]);
        }

        if (ALDAREX.UIMgr.isOpenFace(PanelID.MainFace) && ALDAREX.GuideMgr.guideVO == null)
        {
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("OPEN_PANEL", 1));
        }
        
        // The reward items are cleared and the index reset only when isShowHero is false.
        if (!isShowHero)
        {
            showIndex = 0;
            UI.ItemBase.ClearItemBase(rewardItemList);
        }
        isShowHero = false;
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        System.Array.Clear(rewardPanelTween, 0, rewardPanelTween.Length);
        rewardPanelTween = null;
        UI.ItemBase.ClearItemBase(rewardItemList);
    }
    /// <summary>
    /// Called only after the last page, so the close callback runs once and is then dropped.
    /// </summary>
    private void Clear()
    {        
        showIndex = 0;
        UI.ItemBase.ClearItemBase(rewardItemList);
        if (OnCloseBack != null)
        {
            OnCloseBack();
            OnCloseBack = null;
        }
    }

    /// <summary>
    /// Lays out up to five items in a row and shifts the grid left by half the row's span, so the
    /// row is centred. Example: width 100 and 3 items gives x = 0, 100, 200 and a grid offset of
    /// -100.
    /// </summary>
    private void SortItems()
    {
        var count = Mathf.Min(MAX_SHOW_PROP_NUM, rewardItemList.Count);
        for (int i = 0; i < count; i++)
        {
            rewardItemList[i].mTransform.localPosition = new Vector3(width * i, 0, 0);
        }
        view.Reward_grd.transform.localPosition = new Vector3(-width / 2 * (count - 1), 0, 0);
    }

    public void ShowRewards()
    {
        // The page ends when the list runs out or five items are shown; only then can the confirm
        // button be pressed.
        if (showIndex >= rewardItemList.Count || showIndex == MAX_SHOW_PROP_NUM)
        {
            view.Ensure_go.SetActive(true);
            return;
        }
        rewardItemList[showIndex].Show();
        delayIDs.Add(BehaviourUtil.DelayCall(SHOW_TIME, ShowRewards));
        showIndex++;
    }

    /// <summary>
    /// Example with 7 rewards: the first page shows 5. Confirm removes those 5 and shows the
    /// remaining 2. The next confirm finds showIndex equal to Count, so it closes.
    /// </summary>
    private void OnEnsurButton(GameObject go)
    {
        
        if (showIndex < rewardItemList.Count)
        {
            view.Ensure_go.SetActive(false);
            // Only the items already shown are destroyed and removed; the unrevealed ones move to
            // the front for the next page.
            for (int i = 0; i < showIndex; i++)
            {
                rewardItemList[i].OnDestroy();
            }
            rewardItemList.RemoveRange(0, showIndex);

            SortItems();
            showIndex = 0;
            ShowRewards();
        }else
        {
            Clear();
            ALDAREX.FaceCenter.CloseHandBookActiveFace();
        }
        
       
    }
}
