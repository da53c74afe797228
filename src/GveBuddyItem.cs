/*
 * A buddy row in an invite list. OnAwake caches the widgets, the shared gve data and a player-icon
 * helper, and routes clicks on the invite sprite to InvatiedBuddy. SetView fills the texts from a
 * BuddyUnit and enables or greys out inviting based on how long ago that buddy was last invited.
 * InvatiedBuddy sends a one-member id list through MsgGve.
 */
using UnityEngine;
using System.Collections.Generic;
using UI;

public class GveBuddyItem :UI.ItemBase
{

	[HideInInspector]
	public GameObject BuddyIcon_go;
	[HideInInspector]
	public UILabel BuddyName_txt;
	[HideInInspector]
	public UILabel BUddyState_txt;
	[HideInInspector]
	public UILabel Power_txt;
	[HideInInspector]
	public UILabel GuildName_txt;
	[HideInInspector]
	public UISprite Away_sp;
	[HideInInspector]
	public UISprite VIP_sp;
	[HideInInspector]
	public UILabel Label_Level_txt;
	public UILabel AwayDes_txt;

	/// <summary>
	/// This shared data is read here only for the invite cool-down INVITIONFRIENDS_LIMITTIME.
	/// </summary>
	private GveData _data;
	private BuddyUnit _buddyUnit;
	private InstanceIconItem headIcon;

	override public void OnAwake (GameObject viewGO)
	{
		base.OnAwake (viewGO);
		_data = ALDAREX.GameDataMgr.gveData;

		// Find
		BuddyIcon_go = mTransform.Find ("BuddyIcon_go").gameObject;
		BuddyName_txt = mTransform.Find ("BuddyName_txt").GetComponent<UILabel> ();
		BUddyState_txt = mTransform.Find ("BUddyState_txt").GetComponent<UILabel> ();
		Power_txt = mTransform.Find ("Power_txt").GetComponent<UILabel> ();
		GuildName_txt = mTransform.Find ("GuildName_txt").GetComponent<UILabel> ();
		Away_sp = mTransform.Find ("Away_sp").GetComponent<UISprite> ();
		VIP_sp = mTransform.Find ("VIP_sp").GetComponent<UISprite> ();
		Label_Level_txt = mTransform.Find ("Label_Level_txt").GetComponent<UILabel> ();
		AwayDes_txt = mTransform.Find ("Away_sp/AwayDes_txt").GetComponent<UILabel> ();
		headIcon = new InstanceIconItem(BuddyIcon_go,IconType.Icon_player);
		UIEventListener.Get (Away_sp.gameObject).onClick = InvatiedBuddy;
	}

	override public void OnDestroy ()
	{
		base.OnDestroy ();

		BuddyIcon_go = null;
		BuddyName_txt = null;
		BUddyState_txt = null;
		Power_txt = null;
		GuildName_txt = null;
		Away_sp = null;
		VIP_sp = null;
		Label_Level_txt = null;
		AwayDes_txt = null;
		headIcon.Clear();
	}

	public void SetView(BuddyUnit unit)
	{
		_buddyUnit = unit;
		if (unit != null) 
		{
			headIcon.SetIconType (() => {
				headIcon.PlayerIcon.InitHeadOrFrame(unit.head,unit.headFrame);
			});
			BuddyName_txt.text = unit.Name;
			BUddyState_txt.text = unit.lastLoginTimeShow;
			Power_txt.text = unit.Power.ToString ();
			GuildName_txt.text = unit.unionName;
			Label_Level_txt.text = JSUtil.FormatUIString (9, unit.Lv);
			// Inviting is allowed once server time minus lastInvitationTime reaches the limit.
			// With a limit of 300, a buddy invited at 1000 becomes invitable again from time 1300.
			SetButtonState(ZMG.TimeMgr.serverTime - unit.lastInvitationTime >= _data.INVITIONFRIENDS_LIMITTIME);
		}
	}

	//setbutton
	public void SetButtonState(bool isNormal)
	{
		// Clicks are blocked by switching off the collider when isNormal is false. The black tint
		// and the other label text only show that state.
		Away_sp.GetComponent<BoxCollider> ().enabled = isNormal;
		Away_sp.color = isNormal ? Color.white : Color.black;
		AwayDes_txt.text =  isNormal ? JSUtil.FormatUIString (200251) : JSUtil.FormatUIString (200255);
	}

	public void InvatiedBuddy (GameObject go)
	{
		// This uses the unit stored by the last SetView. The request takes a list, and here it is
		// filled with one id.
		List<uint> memberIds = new List<uint> ();
		memberIds.Add (_buddyUnit.id);
		MsgGve.Instance.ReqInvationFriend (memberIds);
	}
}
