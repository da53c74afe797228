/*
 * Shows a reward box popup whose layout and claim action depend on the box config's uiType. A
 * caller must run SetData before the panel opens, because OnOpen and OnBtnOk read rewardBoxUnit.
 * OnInit wraps each grid child once, and OnOpen sets the title, condition text, button and reward
 * icons. For some types, OnBtnOk registers ResRewardBox before sending a claim request. When the
 * reply arrives, ResRewardBox unregisters, queues the items into prop data and swaps this face for
 * the rewards face.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 遗迹宝箱开始弹出界面
/// </summary>
public class BoxRewardsFaceMdt : UI.MediatorBase<BoxRewardsUIPanel>
{
    /// <summary>
    /// OnOpen indexes this list by reward position, so a box may not list more rewards than the
    /// grid has children.
    /// </summary>
    private List<InstanceIconItem> _iconList = new List<InstanceIconItem>();

    /// <summary>
    /// Sent with the claim for uiType 0, 7 and 10; parameter2 is used only by uiType 1.
    /// </summary>
    private uint parameter1;
    private uint parameter2;
    /// <summary>
    /// Shown in the star, activeness or hammer label, depending on uiType.
    /// </summary>
    private string termDes;
    /// <summary>
    /// Decides the button state only for uiType 7 and 9.
    /// </summary>
    private bool isActive = false;
    /// <summary>
    /// Null until SetData runs.
    /// </summary>
    private RewardBoxUnit rewardBoxUnit;
	public override PanelVO uiData
	{
		get { return PanelData.GetPanelVO(PanelID.BoxRewardsFace); }
	}
	
	public override int needPanelNum { get { return 1; } }

    /// <summary>
    /// 数据
    /// </summary>
    public void SetData(uint boxId, uint parameter1, uint parameter2, string termDes, bool isActive = false)
    {
        // Only stores values; nothing is redrawn until OnOpen.
        rewardBoxUnit = ALDAREX.GameDataMgr.boxRewardData.GetRewardBoxUnit(boxId);
        this.termDes = termDes;
        this.parameter1 = parameter1;
        this.parameter2 = parameter2;
        this.isActive = isActive;
    }

    public override void OnInit()
    {
        // Assignment rather than += replaces any earlier click handler on the button.
        UIEventListener.Get(view.Button_ok_go).onClick = OnBtnOk;
        for (int i = 0; i < view.Grid_grd.transform.childCount; i++)
        {
            InstanceIconItem item = new InstanceIconItem(view.Grid_grd.GetChild(i), IconType.Icon_goods);
            _iconList.Add(item);
        }
    }


    public override void OnOpen()
	{
        // All three optional widgets are hidden first, and each case re-enables the one it uses. A
        // uiType with no case, such as 4 or 5, leaves them hidden and keeps the earlier title,
        // button text and button state.
        view.Sprite_star_sp.gameObject.SetActive(false);
        view.Label_Activeness_txt.gameObject.SetActive(false);
        view.Sprite_hammer_sp.gameObject.SetActive(false);
        int type = rewardBoxUnit.cfg.uiType;
        switch (type)
        {
            case 0:
                view.Label_tile_txt.text = JSUtil.FormatUIString(3270);
                view.Label_stars_txt.text = termDes;
                // The button is enabled only for a locked box with count 0. For example, RBS_LOCK
                // with count 0 enables it, while a count of 1 disables it and picks string 28 on
                // the next line.
                SetBtnState(rewardBoxUnit.state == REWARD_BOX_STATE.RBS_LOCK && rewardBoxUnit.count == 0);
                view.Label_btn_txt.text = rewardBoxUnit.count > 0 ? JSUtil.FormatUIString(28) : JSUtil.FormatUIString(27);
                view.Sprite_star_sp.gameObject.SetActive(true);
                break;
            case 1:
                view.Label_tile_txt.text = JSUtil.FormatUIString(3272);
                view.Label_Activeness_txt.text = termDes;
                SetBtnState(rewardBoxUnit.state == REWARD_BOX_STATE.RBS_LOCK && rewardBoxUnit.count == 0);
                view.Label_btn_txt.text = rewardBoxUnit.count > 0 ? JSUtil.FormatUIString(28) : JSUtil.FormatUIString(27);
                view.Label_Activeness_txt.gameObject.SetActive(true);
                break;
            case 2:
                view.Label_tile_txt.text = JSUtil.FormatUIString(3271);
                view.Label_Activeness_txt.text = termDes;
                // uiType 2 is always clickable, and its OnBtnOk branch only closes the face.
                SetBtnState(true);
                view.Label_btn_txt.text = JSUtil.FormatUIString(23);
                view.Label_Activeness_txt.gameObject.SetActive(true);
                break;
            case 3:
                view.Label_tile_txt.text = JSUtil.FormatUIString(3273);
                view.Label_Activeness_txt.text = termDes;
                SetBtnState(rewardBoxUnit.state == REWARD_BOX_STATE.RBS_LOCK && rewardBoxUnit.count == 0);
                view.Label_btn_txt.text = rewardBoxUnit.count > 0 ? JSUtil.FormatUIString(28) : JSUtil.FormatUIString(27);
                view.Label_Activeness_txt.gameObject.SetActive(true);
                break;
            case 6:
                view.Label_tile_txt.text = JSUtil.FormatUIString(3276);
                view.Label_hammer_txt.text = termDes;
                SetBtnState(rewardBoxUnit.state == REWARD_BOX_STATE.RBS_LOCK && rewardBoxUnit.count == 0);
                view.Label_btn_txt.text = rewardBoxUnit.count > 0 ? JSUtil.FormatUIString(28) : JSUtil.FormatUIString(27);
                view.Sprite_hammer_sp.gameObject.SetActive(true);
                break;
            case 7:
                view.Label_tile_txt.text = JSUtil.FormatUIString(50335);
                view.Label_stars_txt.text = termDes;
                // uiType 7 and 9 take the button state from the caller's isActive and leave the
                // button text unchanged.
                SetBtnState(isActive);
                view.Sprite_star_sp.gameObject.SetActive(true);
                break;
            case 8:
                view.Label_tile_txt.text = JSUtil.FormatUIString(3277);
                view.Label_Activeness_txt.text = termDes;
                SetBtnState(rewardBoxUnit.state == REWARD_BOX_STATE.RBS_LOCK && rewardBoxUnit.count == 0);
                view.Label_btn_txt.text = rewardBoxUnit.count > 0 ? JSUtil.FormatUIString(28) : JSUtil.FormatUIString(27);
                view.Label_Activeness_txt.gameObject.SetActive(true);
                break;
            case 9:
                view.Label_tile_txt.text = JSUtil.FormatUIString(50182);
                view.Label_Activeness_txt.text = termDes;
                SetBtnState(isActive);
                view.Label_Activeness_txt.gameObject.SetActive(true);
                break;
            case 10:
                view.Label_tile_txt.text = JSUtil.FormatUIString(3278);
                view.Label_Activeness_txt.text = termDes;
                SetBtnState(rewardBoxUnit.state == REWARD_BOX_STATE.RBS_LOCK && rewardBoxUnit.count == 0);
                view.Label_btn_txt.text = rewardBoxUnit.count > 0 ? JSUtil.FormatUIString(28) : JSUtil.FormatUIString(27);
                view.Label_Activeness_txt.gameObject.SetActive(true);
                break;
        }

        // The callback reads each reward through the index it receives rather than through i,
        // which every lambda in a for loop would share. Icons past Rewards.Length are left
        // untouched here.
        for (int i = 0; i < rewardBoxUnit.Rewards.Length; i++)
        {
            _iconList[i].SetIconType(i, (int index) =>
            {
                _iconList[index].GoodsIcon.Initialize(rewardBoxUnit.Rewards[index].id);
                _iconList[index].GoodsIcon.SetGoodNum(rewardBoxUnit.Rewards[index].num);
                _iconList[index].GoodsIcon.SetTipsFace(true);
            });
        }
	}

	
	public override void OnClose()
	{
        // Every wrapper is cleared, including any that OnOpen did not fill.
        for (int i = 0; i < _iconList.Count; i++)
        {
            _iconList[i].Clear();
        }
	}
	public override void OnDestroy()
	{
        base.OnDestroy();
        // The wrappers are dropped, so only a later OnInit would rebuild them.
        _iconList.Clear();
	}

    //进行相应操作（领取相应奖励）
    private void OnBtnOk(GameObject go)
    {
        // uiType 0 and 1 cache the hero list and listen for the chapter reply. uiType 3 sends
        // without a listener or closing. uiType 7 closes without waiting. uiType 6 and 9 have no
        // branch, so their click sends nothing.
        if (rewardBoxUnit.cfg.uiType == 0)
        {
            ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
            // The listener is added before the request so the reply event finds a handler.
            CEvent.ZEventCenter.AddEventListener("EV_CHAPTER_REWARD_BOX", ResRewardBox);
            MsgLevel.Instance.ReqRewardBox(parameter1, rewardBoxUnit.id);//领取
        }
        else if (rewardBoxUnit.cfg.uiType == 1)
        {
            ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
            CEvent.ZEventCenter.AddEventListener("EV_CHAPTER_REWARD_BOX", ResRewardBox);
            MsgLevel.Instance.ReqRewardSpecialBox(parameter2);//领取
        }
        else if (rewardBoxUnit.cfg.uiType == 2)
        {
            ALDAREX.FaceCenter.CloseBoxRewardsFace();
        }
        else if(rewardBoxUnit.cfg.uiType == 3)
        {
            MsgShiLi.Instance.ReqLingQuBaoXiang(rewardBoxUnit.id);
        }
        else if (rewardBoxUnit.cfg.uiType == 7)
        {
            // The face closes right after sending, so no reply is awaited for this type.
            MsgKruunu.Instance.Req12027(parameter1);
            ALDAREX.FaceCenter.CloseBoxRewardsFace();
        }
        else if (rewardBoxUnit.cfg.uiType == 8)
        {
            // ResRewardBox removes this listener along with the chapter listener once the reply
            // arrives.
            CEvent.ZEventCenter.AddEventListener("EV_REWARDS_BOSS_BOX", ResRewardBox);
            // The kill count comes from the boss data rather than from SetData's parameters.
            MsgBoss.Instance.ReqRewardsBossKillBox((uint)ALDAREX.GameDataMgr.bossData.demandKillBossNum);
        }
        else if (rewardBoxUnit.cfg.uiType == 10)
        {
            CEvent.ZEventCenter.AddEventListener("EV_PET_REWARD_BOX", ResRewardBox);
            MsgPet.Instance.ReqPetGainBox(parameter1);
        }
    }

    private void SetBtnState(bool active)
    {
        // Disabling the collider stops clicks. The sprite is tinted white (1,1,1) when active and
        // (0,1,1) when inactive.
        view.Button_ok_go.transform.GetComponent<BoxCollider>().enabled = active;
        view.Button_ok_go.transform.GetComponent<UISprite>().color = new Color(active ? 1 : 0, 1, 1);
    }

    private void ResRewardBox(CEvent.ZEvent ev)
    {
        // All three event listeners are removed because any one of them may have been registered,
        // and this handler serves every type.
        CEvent.ZEventCenter.RemoveEventListener("EV_CHAPTER_REWARD_BOX", ResRewardBox);
        CEvent.ZEventCenter.RemoveEventListener("EV_REWARDS_BOSS_BOX", ResRewardBox);
        CEvent.ZEventCenter.RemoveEventListener("EV_PET_REWARD_BOX", ResRewardBox);
        // The event argument must be a ResRewardBoxData, or this cast throws.
        ResRewardBoxData rewardsData = (ResRewardBoxData)ev.arg;
        for (int i = 0; i < rewardsData.itemList.Count; i++)
        {
            // Each item is copied into a new PropUnit and appended to the prop data's reward list
            // before OpenRewardsFace runs.
            PropUnit rewardGoods = new PropUnit();
            rewardGoods.id = rewardsData.itemList[i].id;
            rewardGoods.num = rewardsData.itemList[i].num;
            ALDAREX.GameDataMgr.propData.AddRewardsList(rewardGoods);
        }
        ALDAREX.FaceCenter.CloseBoxRewardsFace();
        ALDAREX.FaceCenter.OpenRewardsFace();
        // After the face closes, the button is still disabled and relabelled with string 28.
        SetBtnState(false);
        view.Label_btn_txt.text = JSUtil.FormatUIString(28);
    }
	
}
