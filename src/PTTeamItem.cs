/*
 * Shows one team slot that holds a hero or is empty. SlotState 0 means empty; any other value is
 * read as a hero id and looked up in heroData. Clicking the slot calls RemoveHero. AddHero and
 * RemoveHero both refuse with a warning while IsFinishCheck holds for the currently selected team.
 * When isSend is true, RefreshState broadcasts TEAM_SLOT_REFRESH with SlotLocation as payload, so
 * listeners learn which slot changed.
 */
using UnityEngine;
using UI;
using CEvent;
using ZMG;

public class PTTeamItem : ItemBase
{
	public const string TEAM_SLOT_REFRESH = "TEAM_SLOT_REFRESH";

	public uint SlotLocation;

	private InstanceIconItem _icon;

	private UISprite _sprite_bj;

	private UILabel _labelOpenLv;

	public int SlotState { get; set; }

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		_icon = new InstanceIconItem(mTransform, IconType.Icon_hero);
		_sprite_bj = mTransform.GetComponent<UISprite>();
		_labelOpenLv = mTransform.Find("Label").GetComponent<UILabel>();
		UIEventListener.Get(mTransform.gameObject).onClick = OnClickBtn;
	}

	public void Init(uint location, int state)
	{
		SlotLocation = location;
		SlotState = state;
	}

	public void RefreshState(int state, bool isSend)
	{
		SlotState = state;
		// SlotState is stored and the event is still sent when a non-zero state arrives while the
		// icon is loading; in that case the icon keeps whatever it was already showing.
		if (SlotState == 0)
		{
			_icon.Clear();
			_sprite_bj.spriteName = "weixuanzhongkuangjia";
			_labelOpenLv.text = "";
		}
		else if (!_icon.IsIconLoading)
		{
			HeroUnit CurHero = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)SlotState);
			_icon.SetIconType(delegate
			{
				_icon.HeroIcon.mTransform.localScale = Vector3.one * 0.8f;
				_icon.HeroIcon.Initialize(CurHero.id);
				_icon.HeroIcon.SetActiveStars((int)CurHero.starLevel, (int)CurHero.heroAwakeLv);
				_icon.HeroIcon.SetActiveLevel(EString.EFormat("{0}", CurHero.lv));
				_icon.HeroIcon.SetJinhuaLv(CurHero.quatily);
			});
		}
		if (isSend)
		{
			ZEvent e = new ZEvent(TEAM_SLOT_REFRESH, SlotLocation);
			ZEventCenter.DispatchEvent(e);
		}
	}

	public void AddHero(int id)
	{
		if (ALDAREX.GameDataMgr.peakTrialData.IsFinishCheck(ALDAREX.GameDataMgr.peakTrialData.CurSelTeam))
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.FLOAT_TEXT_WARN, 0, JSUtil.FormatUIString(600112));
		}
		else
		{
			SlotState = id;
			RefreshState(SlotState, isSend: true);
		}
	}

	public void RemoveHero()
	{
		if (ALDAREX.GameDataMgr.peakTrialData.IsFinishCheck(ALDAREX.GameDataMgr.peakTrialData.CurSelTeam))
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.FLOAT_TEXT_WARN, 0, JSUtil.FormatUIString(600112));
			return;
		}
		// The data removal must run before SlotState is reset, because the current SlotState is
		// the id of the hero being removed.
		ALDAREX.GameDataMgr.peakTrialData.RemoveHero((uint)SlotState);
		SlotState = 0;
		RefreshState(SlotState, isSend: true);
	}

	public void OnClickBtn(GameObject go)
	{
		RemoveHero();
	}

	private void ResBuySlot(ZEvent ev)
	{
		ZEventCenter.RemoveEventListener("EV_TEAM_BUY_SLOT", ResBuySlot);
		SlotState = 0;
		RefreshState(SlotState, isSend: true);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		_sprite_bj = null;
		_icon.Clear();
		_icon = null;
		_labelOpenLv = null;
	}
}
