/*
 * Drives the result panel shown after a finished fight. OnInit wraps each child of the icon grid
 * as a goods icon and subscribes to "FightWinData", and that event fills the icons from
 * LevelMgr.resFinishData. Each icon's load callback sets its count and starts staggered scale and
 * rotation tweens, and a delayed call rolls the copper label once the last icon has appeared.
 * OnOpen sends the check-finish request if SetData(params) asked for it and shows the first
 * fighting hero's model in its victory pose.
 */
using System;
using System.Collections.Generic;
using CEvent;
using UI;
using UnityEngine;
using ZMG;

public class DailyFinishFaceMdt : MediatorBase<DailyFinishUIPanel>
{
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.DailyFinishFace); }
    }

    public override int needPanelNum
    {
        get { return 1; }
    }

    /// <summary>
    /// 返回回调
    /// </summary>
    private System.Action openBack;

    /// <summary>
    /// Holds one wrapper per child of Grid_grd, built in OnInit; slot i shows reward item i, and
    /// its tween is delayed by i steps.
    /// </summary>
    private List<InstanceIconItem> iconList = new List<InstanceIconItem>();

    /// <summary>
    /// Holds the tweens added to reward icons; OnClose destroys them so the icon objects do not
    /// keep collecting tween components across loads.
    /// </summary>
    List<UITweener> tweenList = new List<UITweener>();

    /// <summary>
    /// Taken from the first SetData argument and reset in OnOpen after use, so one request is sent
    /// each time the flag is set.
    /// </summary>
    private bool IsReqCheckFinish;

    public void SetData(CEvent.ZEvent zv)
    {
        // The handler removes itself, so one event fills the panel once; nothing subscribes again
        // until OnInit runs again.
        ZEventCenter.RemoveEventListener("FightWinData", SetData);
        UpdateView();
    }

    public override void SetData(params object[] datas)
    {
        // Only datas[0] is read, and it must be a bool; a null or empty array leaves the flag as
        // it was.
        if (datas != null && datas.Length > 0)
            IsReqCheckFinish = (bool)datas[0];
    }

    public override void OnInit()
    {
        JSUtil.SetAnchor(view.mTransform.Find("Texture_BJ").GetComponent<UITexture>(), 256, -552, -2, 2, go);
        JSUtil.SetAnchor(view.mTransform.Find("background").GetComponent<UITexture>(), 540, -540, -2, 2, go);

        for (int i = 0; i < view.Grid_grd.transform.childCount; i++)
        {
            GameObject st = view.Grid_grd.transform.GetChild(i).gameObject;
            InstanceIconItem Itm_inicon = new InstanceIconItem(st, IconType.Icon_goods);
            iconList.Add(Itm_inicon);
        }

        UIEventListener.Get(view.Button_back_go).onClick = OnClickBackBtn;
        UIEventListener.Get(view.Button_hurt_go).onClick = OnHurtRecordClick;

        view.Obj_copper_double_go.SetActive(ALDAREX.GameDataMgr.levelData.IsOpenDoubleRewardByCurCheck());

        CEvent.ZEventCenter.AddEventListener("FightWinData", SetData);
    }

    public override void OnOpen()
    {
        view.Fbx_hero_fbx.Bind(UIModelDisplayType.UI);
        view.Sprite_copper_sp.gameObject.SetActive(false);
        // The copper strip is hidden for these four function types and for daily endless fights;
        // AddCopperAnimation reads this active state and skips the roll when the strip is hidden.
        if (GameMgr.instance.functionType == FunctionType.Endless ||
            GameMgr.instance.functionType == FunctionType.WeeklySuit ||
            GameMgr.instance.functionType == FunctionType.Kruunu ||
            GameMgr.instance.functionType == FunctionType.WeeklyNightmare)
        {
            view.Sprite_copper_sp.gameObject.SetActive(false);
        }
        else
        {
            view.Sprite_copper_sp.gameObject.SetActive(true);
            view.Sprite_copper_sp.spriteName = "获得金币底板";
            if (ALDAREX.GameDataMgr.levelData.IsDailyEndlessFight())
            {
                view.Sprite_copper_sp.gameObject.SetActive(false);
            }
        }

        view.Sprite_copper_sp.MakePixelPerfect();
        AddTweenTileFont();

        if (IsReqCheckFinish)
        {
            GameMgr.instance.ReqCheckFinish();
            IsReqCheckFinish = false;
        }
        UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.UI, ALDAREX.GameDataMgr.playerData.Fighting[0].heroID, LoadModelFinish, true);
    }

    public override void OnClose()
    {
        view.Fbx_hero_fbx.UnBind();
        for (int i = 0; i < tweenList.Count; i++)
        {
            GameObject.Destroy(tweenList[i]);
        }
        tweenList.Clear();
        // The daily endless buff record and drop coefficient are cleared here and also in
        // OnClickBackBtn, whichever runs first.
        if (ALDAREX.GameDataMgr.levelData.IsDailyEndlessFight())
        {
            ALDAREX.GameDataMgr.levelData.recordDailyEndlessBuff = "";
            ALDAREX.GameDataMgr.levelData.DailyEndlessDropCoefficient = 0;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        for (int i = 0; i < iconList.Count; i++)
        {
            iconList[i].Clear();
        }
        iconList.Clear();
        CEvent.ZEventCenter.RemoveEventListener("FightWinData", SetData);
    }

    private void LoadModelFinish()
    {
        // Looks up the same fighting hero, then applies its shader, its offset position and
        // rotation, and the victory animation, all keyed by hero id.
        HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)ALDAREX.GameDataMgr.playerData.Fighting[0].heroID);
        UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.UI, (int)heroUnit.id, true);
        UIModelDisplayMgr.Instance.SetTransform(heroUnit.OffsetPos, heroUnit.OffsetRot, UIModelDisplayType.UI, (int)heroUnit.id);
        UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.UI, (int)heroUnit.id, AnimationRunner.AniType.VICTORY);
    }

    private void UpdateView()
    {
        // With no finish data nothing changes; with 5 slots and 3 items, slots 0-2 get icons and
        // slots 3-4 are cleared, and items past the slot count are not shown.
        if (ALDAREX.LevelMgr.resFinishData != null)
        {
             for (int i = 0; i < iconList.Count; i++)
             {
                 if (i < ALDAREX.LevelMgr.resFinishData.itemList.Count)
                 {
                     iconList[i].SetIconType(ALDAREX.LevelMgr.resFinishData.itemList[i].id, LoadIcon);
                 }
                 else
                 {
                     iconList[i].Clear();
                 }
             }
      
            view.Label_copper_txt.text = "0";
            // The delay matches the end of the last icon tween: with 3 items it is 3*0.3+0.3 =
            // 1.2s, and icon 2 starts at 0.3+2*0.3 = 0.9s and lasts 0.3s.
            BehaviourUtil.DelayCall(ALDAREX.LevelMgr.resFinishData.itemList.Count * 0.3f + 0.3f, AddCopperAnimation);
        }

    }

    void LoadIcon(UI_Icon icon)
    {
        // Scans for the item whose id matches the icon's UID; on duplicate ids the last match
        // wins, and with no match the count stays 0.
        uint tempNum = 0;
        for (int i = 0; i < ALDAREX.LevelMgr.resFinishData.itemList.Count; i++)
        {
            if (ALDAREX.LevelMgr.resFinishData.itemList[i].id == icon.UID)
                tempNum = ALDAREX.LevelMgr.resFinishData.itemList[i].num;
        }
        // With double reward on, half the received count is shown beside the double marker; uint
        // division truncates, so 10 shows 5 and 7 shows 3.
        bool isShuangBei = ALDAREX.GameDataMgr.levelData.IsOpenDoubleRewardByCurCheck();

        (icon as UI_Icon_goods).SetGoodNum(isShuangBei ? (tempNum / 2) : tempNum);
        (icon as UI_Icon_goods).SetDoubleActive(isShuangBei);
        icon.mTransform.localScale = Vector3.zero;
        AddTweenAnimation(icon.mTransform.gameObject);
    }

    // 增加铜钱动画
    private void AddCopperAnimation()
    {
        // When the copper strip is hidden there is no roll, and the label stays at the 0 set by
        // UpdateView.
        if (!view.Sprite_copper_sp.gameObject.activeSelf) return;

        view.Label_copper_txt.text = "0";
        RollNumber roll = view.Label_copper_txt.GetComponent<RollNumber>();
        if (null == roll)
        {
            roll = view.Label_copper_txt.gameObject.AddComponent<RollNumber>();
        }
        view.Sprite_copper_sp.gameObject.SetActive(true);
        int rollNum;
        bool isShuangBei = ALDAREX.GameDataMgr.levelData.IsOpenDoubleRewardByCurCheck();
        // Endless mode rolls roleExp and other modes roll addCopper; both are halved like item
        // counts when double reward is on.
        if (GameMgr.instance.functionType == FunctionType.Endless)
        {
            rollNum = (int)ALDAREX.LevelMgr.resFinishData.roleExp;
        }
        else
        {
            rollNum = (int)ALDAREX.LevelMgr.resFinishData.addCopper;
        }
        roll.MoveTo(0.4f, 0, 0, isShuangBei ? (rollNum / 2) : rollNum);
        JSUtil.DelaySetRollNum(0.4f, roll, view.Label_copper_txt, (isShuangBei ? (rollNum / 2) : rollNum).ToString());
    }

    private void AddTweenAnimation(GameObject go)
    {
        float preDelay = 0.3f;
        int index = 0;
        // go is the icon object under a slot, so its parent is matched against each slot to find
        // the index; with no match the index stays 0.
        for (int i = 0; i < iconList.Count; i++)
     	{
            if (iconList[i].mTransform.gameObject == go.transform.parent.gameObject)
            {
                index = i;
            }
     	}
        TweenScale ts = go.AddComponent<TweenScale>();
        ts.from = Vector3.zero;
        ts.to = Vector3.one;
        // Slot 0 starts at 0.3s and slot 2 at 0.9s; each scales from 0 to 1 and spins 360 degrees
        // over 0.3s, and the sound is scheduled for the same moment.
        ts.delay = preDelay + index * 0.3f;
        ts.duration = 0.3f;
        BehaviourUtil.DelayCall(preDelay + (index) * 0.3f, () => { SoundMgr.PlaySound(248); });
        ts.PlayForward();
        tweenList.Add(ts);

        TweenRotation tr = go.AddComponent<TweenRotation>();
        tr.from = new Vector3(0, 0, 0);
        tr.to = new Vector3(0, 0, 360);
        tr.delay = preDelay + index * 0.3f;
        tr.duration = 0.3f;
        tr.PlayForward();
        tweenList.Add(tr);
    }

    /// <summary>
    /// 添加刷子描字动画
    /// </summary>
    private void AddTweenTileFont()
    {
        // The title sprite shrinks from 8 times its size to normal in 0.15s while it fades in over
        // 0.3s.
        TweenScale ts = view.Sprite_font_sp.gameObject.AddComponent<TweenScale>();
        ts.from = Vector3.one * 8;
        ts.to = Vector3.one;
        ts.duration = 0.15f;
        ts.PlayForward();
        TweenAlpha ta = view.Sprite_font_sp.gameObject.AddComponent<TweenAlpha>();
        ta.from = 0;
        ta.to = 1;
        ta.duration = 0.3f;
        ta.PlayForward();
    }

    /// <summary>
    /// 返回检查点
    /// </summary>
    /// <param name="go"></param>
    void OnClickBackBtn(GameObject go)
    {
        if (ALDAREX.GameDataMgr.levelData.IsDailyEndlessFight())
        {
            ALDAREX.GameDataMgr.levelData.recordDailyEndlessBuff = "";
            ALDAREX.GameDataMgr.levelData.DailyEndlessDropCoefficient = 0;
        }
        ALDAREX.GameDataMgr.levelData.ExitCheckPoint();
    }

    /// <summary>
    /// 伤害统计
    /// </summary>
    /// <param name="go"></param>
    void OnHurtRecordClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHurtRecordFace();
    }
}
