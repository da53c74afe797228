#region Header
/**
 * 宠物细览界面
 * 
 * 创建时间： 2022.4.21
 */
#endregion

using System.Collections.Generic;
using UnityEngine;
using UI;
using CEvent;
using PetUI;
using Ixlarel.Asset;
using static AnimationRunner;
using TogContentItemUI;
using ZMG;
//宠物细览界面
public class PetUpgrowFaceMdt : MediatorBase<PetUpgrowView>
{
    //宠物细览界面的5个页签
    public enum PetToggle
    {
        /// <summary>
        /// len is a count used as the loop bound in OnInit. Each tab's value also serves as its
        /// MToggleItem value and as the offset from 5450 for its name string.
        /// </summary>
        infor, upLv, upStar, upTrain, awakening, len
    }
    //宠物播放成功特效
    public const string PET_PLAY_EFFECT = "PET_PLAY_EFFECT";
    //宠物播放升级动画
    public const string PET_PLAY_ANIMATION = "PET_PLAY_ANIMATION"; 
    //加载状态                                 
    private bool isLocking;
    //存储当前的宠物数据
    private PetUnit curPetUt;
    //当前页签
    private PetToggle curToggle;
    //页签按钮字典
    private Dictionary<GameObject, MToggleItem> togItemDic = new Dictionary<GameObject, MToggleItem>();
    //红点按钮字典
    private Dictionary<PetToggle, GameObject> redPointDic = new Dictionary<PetToggle, GameObject>();
    //页签内容字典
    private Dictionary<int, TogContentMediator> contentItemDic = new Dictionary<int, TogContentMediator>();
    /// <summary>
    /// Tab buttons by tab, used to show or hide the awakening tab.
    /// </summary>
    private Dictionary<PetToggle, GameObject> petToggleDic = new Dictionary<PetToggle, GameObject>();
    //当前打开宠物的方式
    private int openPetPosType;
    //记录卸下宠物前的总战力
    private int beforPower;

    #region 所暴露的数据配置函数
    /// <summary>
    /// Sets only the pet; the current tab and the open type keep their previous values.
    /// </summary>
    public void SetDataPetId(string petId)
    {
        this.curPetUt = ALDAREX.GameDataMgr.petsData.GetPetUnit(petId);
    }
    /// <summary>
    /// Must run before OnOpen, which reads curPetUt. A nonzero type lets the change and unload
    /// buttons appear when the pet follows a hero.
    /// </summary>
    public void SetDataPet(string petId, PetToggle tog = PetToggle.infor, int type = 0)
    {
        this.curPetUt = ALDAREX.GameDataMgr.petsData.GetPetUnit(petId);
        curToggle = tog;
        openPetPosType = type;
    }
    #endregion
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.PetUpgrowFace); }
    }

    public override int needPanelNum
    {
        get { return 5; }
    }
    public override void OnInit()
    {
        //内部按钮绑定
        UIEventListener.Get(view.Button_close_go).onClick = OnClickCloseBtn;
        UIEventListener.Get(view.Button_change_go).onClick = OnClickChangeBtn;
        UIEventListener.Get(view.Button_unload_go).onClick = OnClickUnloadBtn;
        UIEventListener.Get(view.Texture_pet_fbx.gameObject).onClick = OnClickFbxBtn;

        UIEventListener.Get(view.Button_RuleDescription_go.gameObject).onClick = OnStatePoolClick;
        //五个页签的初始化
        for (int i = 0; i < (int)PetToggle.len; i++)
        {
            // Creates one button per tab from the template. The value i given to MToggleItem is
            // cast back to PetToggle in OnClickTogBtn.
            GameObject go = NGUITools.AddChild(view.Grid_tag_grd.gameObject, view.Button_togItem_go);
            go.SetActive(true);
            UIEventListener.Get(go).onClick = OnClickTogBtn;
            MToggleItem tmp = new MToggleItem(go, null, i, null);
            tmp.SetToggleName(JSUtil.FormatUIString(5450 + i));
            togItemDic.Add(go, tmp);
            // Each red point is found by its child name inside the tab button.
            redPointDic.Add((PetToggle)i, GameObjectVisitor.FindChild(go, "Sprite_redPoint").gameObject);
            petToggleDic.Add((PetToggle)i, go);
        }
        view.Grid_tag_grd.repositionNow = true;
    }
    public override void OnOpen()
    {
        view.Panel_close_pn.depth = view.panel.depth + 2;
        // Keeps the help button drawn above the model texture so it stays visible and clickable.
        view.Button_RuleDescription_go.GetComponent<UISprite>().depth = view.Texture_pet_fbx.depth + 1;
        //监听宠物播放成功特效
        ZEventCenter.AddEventListener(PET_PLAY_EFFECT, PlaySuccessEffect);
        //监听宠物播放动画
        ZEventCenter.AddEventListener(PET_PLAY_ANIMATION, PlayPetAnimation);
        //监听宠物相关界面
        ZEventCenter.AddEventListener(PanelEventID.EV_PET_INFO, UpdatePanel);
        view.Texture_pet_fbx.Bind(UIModelDisplayType.Pet);
        // The model loads asynchronously, and LoadModelFinish places and animates it later.
        isLocking = false;
        UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.Pet, curPetUt.ItemId, LoadModelFinish, true);
        LoadContentItem();
        // A null event is passed because UpdatePanel does not read its argument.
        UpdatePanel(null);
        UpdateTogSeleteState();
    }
    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener(PET_PLAY_EFFECT, PlaySuccessEffect);
        ZEventCenter.RemoveEventListener(PET_PLAY_ANIMATION, PlayPetAnimation);
        ZEventCenter.RemoveEventListener(PanelEventID.EV_PET_INFO, UpdatePanel);
        // Also drops the one-shot unload listeners in case their replies never came while the
        // panel was open.
        ZEventCenter.RemoveEventListener(PanelEventID.EV_PET_INFO, ResPetUnload);
        ZEventCenter.RemoveEventListener(PanelEventID.EV_PLAYER_INFO, ResPlayerInfo);
        view.Texture_pet_fbx.UnBind();
        // Contents are closed but stay cached, so reopening the panel reuses them through
        // OpenItem.
        foreach (var key in contentItemDic)
        {
            key.Value.CloseItem();
        }
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        redPointDic.Clear();
        petToggleDic.Clear();
        UI.ItemBase.ClearItemBase<MToggleItem>(togItemDic);
        TogContentMediator.ClearItemBase<TogContentMediator>(contentItemDic);
    }
    #region 逻辑方法
    private void UpdatePanel(ZEvent ev)
    {
        PetsData.SetPetName(view.Label_name_txt, curPetUt.cfg.name, curPetUt.cfg.quatily, (int)curPetUt.TrainLv);
        for (int i = 0; i < view.Grid_star_list.Count; i++)
        {
            // Star i is shown when i < StarLv, so a StarLv of 3 shows the first three stars.
            view.Grid_star_list[i].SetActive(i < curPetUt.StarLv);
        }
        redPointDic[PetToggle.infor].SetActive(false);
        redPointDic[PetToggle.upLv].SetActive(ALDAREX.GameDataMgr.petsData.CanLvupPet(curPetUt));
        redPointDic[PetToggle.upStar].SetActive(ALDAREX.GameDataMgr.petsData.CanStarupPet(curPetUt));
        redPointDic[PetToggle.upTrain].SetActive(ALDAREX.GameDataMgr.petsData.CanTrainupPet(curPetUt));
        // The awakening red point is updated only when intel is at least 5; otherwise it keeps its
        // last state while the tab itself is hidden.
        if (curPetUt.cfg.intel >= 5)
        {
            redPointDic[PetToggle.awakening].SetActive(ALDAREX.GameDataMgr.petsData.CanAwakeningPet(curPetUt) || ALDAREX.GameDataMgr.petsData.CanTrainingPet(curPetUt) || ALDAREX.GameDataMgr.petsData.CanBreakRoundPet(curPetUt));
        }
        // The change and unload buttons appear only for a nonzero open type when the pet follows a
        // hero.
        view.Button_change_go.SetActive(openPetPosType != 0 && curPetUt.FollowHeroId != 0);
        view.Button_unload_go.SetActive(openPetPosType != 0 && curPetUt.FollowHeroId != 0);
    }
    private void UpdateTogSeleteState()
    {
        foreach (var key in togItemDic)
        {
            key.Value.UpdateView(key.Value.ToggleValue == (int)curToggle);
        }
    }
    //宠物模型加载完成
    private void LoadModelFinish()
    {
        // Returns early when no pet is set by the time the model finishes loading.
        if (curPetUt == null)
            return;
        UIModelDisplayMgr.Instance.SetTransform(curPetUt.OffsetPos, curPetUt.OffsetRat, UIModelDisplayType.Pet, curPetUt.ItemId, curPetUt.cfg.scale);
        UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.Pet, curPetUt.ItemId, AniType.Start);
        SpinWithMouse mouse = view.Texture_pet_fbx.transform.gameObject.GetComponent<SpinWithMouse>();
        UIModelDisplayMgr.Instance.RelationSpin(mouse, UIModelDisplayType.Pet, curPetUt.ItemId);
    }
    //页签对应界面逻辑
    private void LoadContentItem()
    {
        // Each tab's content is built once and cached under its tab index; later visits only
        // reopen it.
        if (!contentItemDic.ContainsKey((int)curToggle))
        {
            TogContentMediator item = null;
            switch (curToggle)
            {
                case PetToggle.infor:
                    item = new Pet_infor_tog();
                    break;
                case PetToggle.upLv:
                    item = new Pet_upLv_tog();
                    break;
                case PetToggle.upStar:
                    item = new Pet_upStar_tog();
                    break;
                case PetToggle.upTrain:
                    item = new Pet_upTrain_tog();
                    break;
                case PetToggle.awakening:
                    item = new Pet_Awakening_tog();
                    break;
            }
            // Blocks tab clicks until the load callback runs. The callback reads curToggle at that
            // time, so switching tabs first would cache the content under a different key.
            isLocking = true;
            AssetMgr.LoadAssetAsync(item.Path, (ao) =>
            {
                GameObject go = GameObject_Instantiate.Instantiate((GameObject)ao.GetAsset());
                GameObject_Hierarchy.ChangeParent(go, view.Obj_Right_go, true);
                go.transform.localPosition = item.Pos;
                item.gameobject = go;
                item.OnInit();
                item.OpenItem(curPetUt, view.panel.depth + 1);
                contentItemDic.Add((int)curToggle, item);
                isLocking = false;
            });
        }
        else
        {
            contentItemDic[(int)curToggle].OpenItem(curPetUt, view.panel.depth + 1);
        }
        // The awakening tab is shown only for pets with intel of at least 5, and the grid is
        // repositioned to close the gap.
        petToggleDic[PetToggle.awakening].SetActive(curPetUt.cfg.intel >= 5);
        view.Button_RuleDescription_go.SetActive(curToggle == PetToggle.awakening);
        view.Grid_tag_grd.repositionNow = true;
    }
    private void PlaySuccessEffect(ZEvent ev)
    {
        // Clear followed by Play restarts the effect even if it is still playing.
        view.ui_success_ps.Clear();
        view.ui_success_ps.Play();
    }
    private void PlayPetAnimation(ZEvent ev)
    {
        UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.Pet, curPetUt.ItemId, AniType.Start);
    }
    private void ResPetUnload(ZEvent ev)
    {
        // Runs only once: the first pet-info event after an unload request closes this panel.
        // UpdatePanel also receives that same event.
        ZEventCenter.RemoveEventListener(PanelEventID.EV_PET_INFO, ResPetUnload);
        ALDAREX.FaceCenter.ClosePetUpgrowFace();

    }
    private void ResPlayerInfo(ZEvent ev)
    {
        ZEventCenter.RemoveEventListener(PanelEventID.EV_PLAYER_INFO, ResPlayerInfo);
        // Floats power only when it rose above the value recorded before the unload.
        if (ALDAREX.GameDataMgr.playerData.Power - beforPower > 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.POWER, -390, beforPower, (int)ALDAREX.GameDataMgr.playerData.Power);
        }
    }
    #endregion
    #region 按钮事件
    private void OnClickChangeBtn(GameObject go)
    {
        // Both actions are refused with a floating message while the selected hero is in a peak
        // trial battle.
        if (ALDAREX.GameDataMgr.peakTrialData.IsBattlePeakTrial((int)ALDAREX.GameDataMgr.heroData.CurSeleteHeroId))
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL, 0, JSUtil.FormatUIString(500114));
            return;
        }
        // Passes the full pet list from petsData to the wear list panel.
        ALDAREX.FaceCenter.OpenPetSeleteWearListFace(ALDAREX.GameDataMgr.petsData.GetPetList());
    }
    private void OnClickUnloadBtn(GameObject go)
    {
        if (ALDAREX.GameDataMgr.peakTrialData.IsBattlePeakTrial((int)ALDAREX.GameDataMgr.heroData.CurSeleteHeroId))
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL, 0, JSUtil.FormatUIString(500114));
            return;
        }
        // Listeners and the power snapshot are set before the request so the reply is compared
        // against pre-unload power.
        ZEventCenter.AddEventListener(PanelEventID.EV_PLAYER_INFO, ResPlayerInfo);
        ZEventCenter.AddEventListener(PanelEventID.EV_PET_INFO, ResPetUnload);
        beforPower = (int)ALDAREX.GameDataMgr.playerData.Power;
        MsgPet.Instance.ReqUnload(curPetUt.UiId);
    }
    private void OnClickCloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.ClosePetUpgrowFace();
    }
    private void OnClickTogBtn(GameObject go)
    {
        // Ignores tab clicks while a tab's content is still loading.
        if (isLocking)
        {
            return;
        }
        PetToggle tmp = (PetToggle)togItemDic[go].ToggleValue;
        if (curToggle == tmp)
        {
            return;
        }
        curToggle = tmp;
        LoadContentItem();
        UpdateTogSeleteState();
    }
    private void OnClickFbxBtn(GameObject go)
    {
        // Tapping the model replays its start animation.
        PlayPetAnimation(null);
    }

    private void OnStatePoolClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(500070), JSUtil.FormatUIString(500071));
    }
    #endregion
}
