/*
 * Edits the hero lineup of one of four peak-trial teams. A country-filtered hero list recycles 18
 * pooled cards, six per row, and four slot icons show the current team. Clicking an unchosen hero
 * requests its unit and waits for EV_HERO_REQ_INFO; ResGetHeroInfo then places the hero in the
 * first empty slot and records it in the shared data. UpdatePanel runs on TEAM_SLOT_REFRESH,
 * rereads the team and redraws icons, power and captain text. The prefab loads asynchronously, so
 * UpdateOnOpen runs from whichever happens last, the load or OnOpen. Closing goes through
 * SendCloseEvent, which saves the team first.
 */
using System.Collections.Generic;
using CEvent;
using UI;
using UnityEngine;
using ZMG;

public class PeakTrialEmbattleFaceMdt : MediatorBase<PeakTrialEmbattleFaceView>
{
	/// <summary>
	/// Maps each pooled card object to its wrapper, so click and wrap callbacks can find the card
	/// behind a GameObject.
	/// </summary>
	private Dictionary<GameObject, PeakTrialHeroSelect> heroItemDic = new Dictionary<GameObject, PeakTrialHeroSelect>();
	
	private PeakTrialData data;
	
	//武将列表
	private List<HeroUnit> heroDatalist;
	
	//当前队伍的数据
	private List<PeakTrialHeroReadyInfo> curTeamList = new List<PeakTrialHeroReadyInfo>();
	
	//是否可以关闭界面
	private bool canClosePanel = true;

    /// <summary>
    /// Animates the team power number in Damage_txt.
    /// </summary>
    RollNumber roll;

    /// <summary>
    /// True only between OnOpen and OnClose, so the power animation plays only while the panel is
    /// shown.
    /// </summary>
    bool canPlayPower;

	private List<uint> delayIdList = new List<uint>();

    /// <summary>
    /// Can run before OnInit, so it fetches the data itself. The team number is 1-based, and
    /// callers subtract 1 when indexing team lists.
    /// </summary>
    public void SetData(int team)
    {
        if (data == null)
            data = ALDAREX.GameDataMgr.peakTrialData;
        data.CurSelTeam = team;
    }
	
	public override PanelVO uiData
	{
		get
		{		
			return PanelData.GetPanelVO (PanelID.PeakTrialEmbattleFace);
		}
	}
	
	public override int needPanelNum
	{		
		get
		{
			return 4;
		}
	}
	
	/// <summary>
	/// Stays false from OnOpen until ResClosePanel, so the base mediator cannot close the panel
	/// before the team is saved.
	/// </summary>
	public override bool CanClosePanle
	{
		get
		{
			return canClosePanel;
		}
	}
	
	private List<PTTeamItem> _iconList = new List<PTTeamItem>();

	/// <summary>
	/// Time of the last close request, used to ignore repeats.
	/// </summary>
	private float saveTime;

	public override void SendCloseEvent ()
	{
		// A second close within half a second is ignored, so a double tap does not send the save
		// request twice.
		if(Time.time-saveTime<0.5f){
			return;
		}
		saveTime=Time.time;
        SaveTeam();
		
	}
	
	public override void OnInit()
	{
		data = ALDAREX.GameDataMgr.peakTrialData;
		
		RegisterToggle();
		InitIconItem();
		
		//加载预设
		Ixlarel.Asset.AssetMgr.LoadAssetAsync(PeakTrialHeroSelect.NAME, (ao) =>
		{
			GameObject go = (GameObject)(ao.GetAsset());
			// Eighteen cards make three rows of six, which the wrap content recycles for any list
			// length.
			for (int i = 0; i < 18; i++)
			{
				GameObject item = NGUITools.AddChild(view.Wrap_warp.gameObject, go);
				PeakTrialHeroSelect heroItem = new PeakTrialHeroSelect();
                heroItem.OnAwake(item);
				heroItemDic.Add(item, heroItem);
				UIEventListener.Get(item).onClick = OnClickSeleteHeroBtn;
				
			}
            view.Wrap_warp.OnStart();

            // The load finished after OnOpen, so the refresh OnOpen skipped runs here.
            isLoadOk = true;
            UpdateOnOpen();
		});
		
		UIEventListener.Get(view.Button_right_go).onClick = OnClickRightBtn;
		UIEventListener.Get(view.Button_left_go).onClick = OnClickLeftBtn;

        roll = view.Damage_txt.AddComponent<RollNumber>();
	}

    /// <summary>
    /// Set by the prefab callback and cleared on destroy; OnOpen refreshes only when it is true.
    /// </summary>
    bool isLoadOk = false;
	
	public override void OnOpen()
	{		
		canClosePanel = false;
		// Keeps the hero list panel drawing above this panel.
		view.Panel_heroList_pn.depth = view.panel.depth + 1;        
		
		//注册消息
		ZEventCenter.AddEventListener("TEAM_SLOT_REFRESH", UpdatePanel);
		
		
		canPlayPower = true;
		
		view.Button_quanbu_tog.value = true;

        if (isLoadOk)
            UpdateOnOpen();
	}
	
	public override void OnClose()
	{
		canPlayPower = false;

        ZEventCenter.RemoveEventListener("TEAM_SLOT_REFRESH", UpdatePanel);
		// Also drops a pending hero request, so a reply arriving after close is not handled.
		ZEventCenter.RemoveEventListener("EV_HERO_REQ_INFO", ResGetHeroInfo);

		// Empties all four slot icons on close.
		for(int i = 0; i < 4; ++i)
		{
			_iconList[i].RefreshState(0, false);
		}
	}
	
	public override void OnDestroy()
	{
        //销毁 列表 里预设创建的item
        ItemBase.ClearItemBase(heroItemDic);
        ItemBase.ClearItemBase(_iconList);
        roll = null;

        isLoadOk = false;
	}
	
	
	private void RegisterToggle()
	{
		
		UIEventListener.Get(view.Button_quanbu_tog.gameObject).onClick=OnClickTogBtn_quanbu;
		UIEventListener.Get(view.Button_wei_tog.gameObject).onClick=OnClickTogBtn_wei;
		UIEventListener.Get(view.Button_shu_tog.gameObject).onClick=OnClickTogBtn_shu;
		UIEventListener.Get(view.Button_wu_tog.gameObject).onClick=OnClickTogBtn_wu;
		UIEventListener.Get(view.Button_qunxiong_tog.gameObject).onClick=OnClickTogBtn_qunxiong;
		
	}
	
	
	private void InitIconItem()
	{
		// Converts the 1-based team number to a 0-based list index. Slot i with no entry gets
		// location i+1 and hero 0, meaning empty.
		data.CurSelTeamList = data.GetTeamList(data.CurSelTeam - 1);
		for (int i=0; i<4; ++i)
		{
			PTTeamItem item  = new PTTeamItem();
            item.OnAwake(view.BattleHeroGrid_go.transform.GetChild(i).gameObject);
			_iconList.Add(item);
			if (data.CurSelTeamList.Count < (i + 1))
			{
				_iconList[i].Init((uint )i + 1, 0);
			}
			else
			{
				_iconList[i].Init((uint )data.CurSelTeamList[i].loc, (int)data.CurSelTeamList[i].heroUnit.id);
			}
		}
	}
	
	private void UpdateOnOpen()
	{
		// Shows all heroes (toggle 0), matching the toggle set in OnOpen.
		CallbackTogBtn(0);
        UpdatePanel(null);
	}
	
	private void CallbackTogBtn(int togIndex)
	{
		heroDatalist = ALDAREX.GameDataMgr.heroData.GetHeroList((HERO_COUNTRY) togIndex);
		// One row per six heroes, counted downward: 13 heroes gives ceil(13/6) = 3 rows, so
		// minIndex is -2.
		view.Wrap_warp.minIndex = -(Mathf.CeilToInt(heroDatalist.Count / 6f) - 1);
		view.Wrap_warp.maxIndex = 0;
		view.Wrap_warp.onInitializeItem = RefreshHeroItem;
		view.Wrap_warp.ResetAllItem(false);
		view.Panel_heroList_pn.transform.GetComponent<UIScrollView>().ResetPosition();
	}
	
	private void UpdatePanel(ZEvent ev)
	{
		data.CurSelTeamList = data.GetTeamList(data.CurSelTeam - 1);
		UpdataIconItem();
        UpdatePower();
		UpdateHeroSeleteState();
        UpdateLeaderAttributePlusDes();        
	}

    private void RefreshHeroItem(GameObject go, int wrapIndex, int realIndex)
    {
        // Turns row and column into a list position: realIndex -2 and wrapIndex 9 give 12 + 3 =
        // 15.
        int index = Mathf.Abs(realIndex * 6) + wrapIndex % 6;
        // Cards past the end of the list are hidden instead of being filled.
        go.SetActive(index < heroDatalist.Count);
        if (index < heroDatalist.Count)
        {
            heroItemDic[go].UpdateView(heroDatalist[index]);
            heroItemDic[go].IsSelete = IsHaveHeroBySlot(heroItemDic[go].hero.id) > 0;
        }
    }
	
	/// <summary>
	/// Sums the power of the filled slots only. The roll animates from the current number, and the
	/// delayed call then sets the final text.
	/// </summary>
	private void UpdatePower()
	{
        if (canPlayPower)
        {
            uint power = 0;
            for (int i = 0; i < _iconList.Count; ++i)
            {

                if (data.CurSelTeamList.Count >= i + 1)
                {
                    power += data.CurSelTeamList[i].heroUnit.power;
                }

            }
            roll.MoveTo(0.5f, view.Damage_txt.intText, (int)power);
            
            JSUtil.DelaySetRollNum(0.5f, roll, view.Damage_txt, power.ToString());
        }        

		// The team label is refreshed even when the power animation is off.
		view.PowerTeam_txt.text = JSUtil.FormatUIString(600119, data.CurSelTeam);
	}
	
	private void UpdateHeroSeleteState()
	{
		var iter = heroItemDic.GetEnumerator();
		while (iter.MoveNext())
		{
			// Cards never filled by the wrap have no hero and are skipped.
			if (iter.Current.Value.hero != null)
				iter.Current.Value.IsSelete = IsHaveHeroBySlot(iter.Current.Value.hero.id) > 0;
		}
	}
	
	private void UpdateLeaderAttributePlusDes()
	{
		// The captain is the icon at location 1 holding a hero; the first match sets its captain
		// skill text and returns. Any other icon clears the text, so it ends empty when no captain
		// is found.
		for(int i = 0; i < _iconList.Count; ++i)
		{
			if (_iconList[i].SlotLocation == 1 && data.CurSelTeamList.Count > 0
				&& _iconList[i].SlotState > 0)
			{
				HeroUnit herounit = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)_iconList[i].SlotState);
				SkillData s = herounit.GetDuizhangSkill();
				view.CaptainSkill_txt.text = s.cfg.SkillDes;
				return;
			}
			view.CaptainSkill_txt.text = "";
		}
	}
	
	private void UpdataIconItem()
	{
		// All icons are cleared first, then filled from the team list. Each entry's loc is
		// 1-based, so loc 3 fills _iconList[2].
		for (int i = 0; i < 4; i++)
		{
			_iconList[i].RefreshState(0, false);
		}
		
		for(int i=0; i<4; i++)
		{
			if (data.CurSelTeamList.Count >= (i+1))
			{
				_iconList[data.CurSelTeamList[i].loc - 1].RefreshState((int)data.CurSelTeamList[i].heroUnit.id, false);
			}
		}
	}
	
	private void ResClosePanel(ZEvent ev)
	{
		// Must be set before the close call so CanClosePanle lets the panel go.
		canClosePanel=true;
		ZEventCenter.RemoveEventListener("EV_HERO_ONLINE", ResClosePanel);
		ALDAREX.FaceCenter.ClosePeakTrialEmbattleFace();
		
	}
	
	private void ResGetHeroInfo(ZEvent ev)
	{
		// The listener is one-shot and is added again on each hero click.
		ZEventCenter.RemoveEventListener("EV_HERO_REQ_INFO", ResGetHeroInfo);
		HeroUnit hero = (HeroUnit)ev.arg;
		if (hero == null)//不在招募池 不处理
			return;
		
		//武将已经在队伍里
		if (IsHaveHeroBySlot(hero.id) > 0)
			return;
		
		
		//检查招募已满
		if (!data.IsAddHero())
		{
			ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.WARNING, 0, JSUtil.FormatUIString(600111));
			return;
		}
		
		//检查当前阵形是否已满
		if (data.IsFinishCheck(data.CurSelTeam))
		{
			//当前阵容满足所有条件
			ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.WARNING, 0, JSUtil.FormatUIString(600112));
			return;
		}
		
		// The hero goes into the first empty slot in icon order and is recorded for the current
		// team. When every slot is full, nothing is added.
		for (int i = 0; i < _iconList.Count; ++i)
		{
			if (_iconList[i].SlotState == 0)
			{
				_iconList[i].AddHero((int)hero.id);
				data.AddHero(hero.id, data.CurSelTeam);
                UpdatePanel(null);
				break;
			}
		}
	}
	
	
	private void OnClickSeleteHeroBtn(GameObject go)
	{
		// A chosen hero is taken out of the icon holding it; an unchosen one starts the async
		// request handled by ResGetHeroInfo.
		var hItem = heroItemDic[go];
		if (!hItem.IsSelete)
		{
			ZEventCenter.AddEventListener("EV_HERO_REQ_INFO", ResGetHeroInfo);
			ALDAREX.GameDataMgr.heroData.GetHeroUnitSer(hItem.hero.id);
		}	
		else
		{
			for (int i = 0; i < _iconList.Count; i++)
			{
				if (_iconList[i].SlotState == (int)hItem.hero.id)
				{
					_iconList[i].RemoveHero();
					break;
				}
			}
		}
	}
	
	private void OnClickLeftBtn(GameObject go)
	{
		// Team numbers stay within 1 to 4.
		if (data.CurSelTeam > 1)
		{
			--data.CurSelTeam;
			UpdatePanel(null);
		}
	}
	
	private void OnClickRightBtn(GameObject go)
	{
		if (data.CurSelTeam < 4)
		{
			++data.CurSelTeam;
			UpdatePanel(null);
		}      
	}
	
	private void OnClickTogBtn_quanbu(GameObject go)
	{
		CallbackTogBtn(0);
	}
	
	private void OnClickTogBtn_wei(GameObject go)
	{
		CallbackTogBtn(1);
	}
	
	private void OnClickTogBtn_shu(GameObject go)
	{
        CallbackTogBtn(2);
	}
	
	private void OnClickTogBtn_wu(GameObject go)
	{
		CallbackTogBtn(3);
	}
	
	private void OnClickTogBtn_qunxiong(GameObject go)
	{
		CallbackTogBtn(4);
	}
	
	
	private void SaveTeam()
	{
		//发送保存队形消息
		MsgPeakTrial.Instance.ReqSaveTeme();
		
		// Closes right after sending the save request, without waiting for a reply.
		ResClosePanel(null);
	}
	
	/// <summary>
	/// Returns 1 when the hero id is a key in any team's position table. A hero used in another
	/// team therefore also counts as chosen and cannot be added here.
	/// </summary>
	private uint IsHaveHeroBySlot(uint id)
	{
		for (int i = 0; i < data.PTHeroPosDic.Length; ++i)
		{
			if (data.PTHeroPosDic[i].ContainsKey((int)id))
				return 1;
		}
		return 0;
	}
}
