/*
 * Shows the shake reward panel. SetData must be called before the panel opens, because OnOpen
 * reads the stored values. OnOpen resets all child tweens, fills in the title, icon and texts,
 * plays the particle effect and schedules PlayAnimation after 1.5 seconds. OnClose stops that
 * delayed call.
 */
using System;
using UnityEngine;
/// <summary>
/// 摇摇乐奖励界面
/// </summary>
public class ShakeRewardShowFaceMdt : UI.MediatorBase<ShakeRewarShowUIPanel>
{
    private InstanceIconItem rewardInsIcon;
    private uint doubleReward;
    private uint itemId;
    uint itemNum;

    /// <summary>
    /// Stores the double flag, item id and count for the next UpdatePanel.
    /// </summary>
    public void SetData(uint doubl, uint id, uint num)
    {
        doubleReward = doubl;
        itemId = id;
        itemNum = num;
    }

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.ShakeRewardShowFace); }
    }

    //动态修正
    public override void OnInit()
    {
        JSUtil.SetAnchor(view.mTransform.Find("Obj_targe_go/Obj_BG/Texture").GetComponent<UIWidget>(), 161, -435, -2, 2, go, 2);
        // The reward icon host is fixed to the goods type, so it loads the goods icon prefab.
        rewardInsIcon = new InstanceIconItem(view.InIcon_reward_go,IconType.Icon_goods);
        // Collects every tweener under the target object; they are reset on open and played
        // forward later.
        tweenArr = view.Obj_targe_go.transform.GetComponentsInChildren<UITweener>();
        UIEventListener.Get(view.Button_ok_go).onClick = OnClickCloseBtn;
        view.Sprite_double_sp.gameObject.SetActive(false);
    }

    public override void OnOpen()
    {
        ResteAnimation();
        UpdatePanel();
        view.ui_baicaishen_ps.Play();
        // The returned id is kept so OnClose can cancel the delayed animation.
        delayShowTargeId = BehaviourUtil.DelayCall(1.5f,PlayAnimation);
    }

    public override void OnClose()
    {
        BehaviourUtil.StopCoroutine(delayShowTargeId);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Releases the loaded icon before the wrapper reference is dropped.
        rewardInsIcon.Clear();
        rewardInsIcon = null;
        Array.Clear(tweenArr, 0, tweenArr.Length);
        tweenArr = null;
    }

    void UpdatePanel()
    {
        // Any nonzero doubleReward counts as a doubled prize; it picks the title sprite and both
        // tip strings.
        bool isDouble = doubleReward > 0;
        view.Sprite_tile_sp.spriteName = isDouble ? "sbjltxtpic" : "hdjltxt";
        view.Sprite_tile_sp.MakePixelPerfect();
        // The callback initializes the goods icon with the same id again after it is loaded.
        rewardInsIcon.SetIconType(itemId, (icon) => {
                (icon as UI_Icon_goods).Initialize(itemId);
        });
        view.Label_reward_num_txt.text = JSUtil.FormatUIString(4607,itemNum);
        view.Label_tip01_txt.text = JSUtil.FormatUIString(isDouble? 4602: 4604);
        view.Label_tip02_txt.text = JSUtil.FormatUIString(isDouble ? 4603: 4605);
    }

    UITweener[] tweenArr;
    /// <summary>
    /// Returns every tweener to its start so a reopened panel replays from the beginning.
    /// </summary>
    void ResteAnimation()
    {
        for (int i = 0; i < tweenArr.Length; i++)
        {
            tweenArr[i].ResetToBeginning();
        }
    }

    uint delayShowTargeId;
    void PlayAnimation()
    {
        for (int i = 0; i < tweenArr.Length; i++)
        {
            tweenArr[i].PlayForward();
        }
    }

    void OnClickCloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.CloseShakeRewardShowFace();
    }

}
