/*
 * A buddy list row that looks up its labels and buttons by child name, wires every button to a
 * buddy request for the row's stored id, and fills itself from the buddy data for the tab it is
 * shown under. OnAwake must run before Init, since Init writes into the labels that OnAwake finds.
 */
using UnityEngine;
using UI;

/// <summary>
/// One row of the buddy screen: the player's name, level, power, union and last login, and the
/// buttons of its tab (give and get energy, or delete, for a buddy; add for a recommended player;
/// accept for a waiting one; remove from the black list for a blacklisted one).
/// </summary>
public class BuddyItem : ItemBase
{
	public UILabel BuddyName_txt;
	public UILabel Label_Level_txt;
	public UILabel Power_txt;
	public UILabel GuildName_txt;
	public UILabel BUddyState_txt;
	public GameObject Button_away_go;
	public GameObject Button_get_go;
	public GameObject Button_delete_go;
	public GameObject Button_add_go;
	public GameObject Button_accept_go;
	public GameObject Button_removeBlack_go;

	private uint buddyID;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		BuddyName_txt = mTransform.Find("BuddyName_txt").GetComponent<UILabel>();
		Label_Level_txt = mTransform.Find("Label_Level_txt").GetComponent<UILabel>();
		Power_txt = mTransform.Find("Power_txt").GetComponent<UILabel>();
		GuildName_txt = mTransform.Find("GuildName_txt").GetComponent<UILabel>();
		BUddyState_txt = mTransform.Find("BUddyState_txt").GetComponent<UILabel>();
		Button_away_go = mTransform.Find("Button_away_go").gameObject;
		Button_get_go = mTransform.Find("Button_get_go").gameObject;
		Button_delete_go = mTransform.Find("Button_delete_go").gameObject;
		Button_add_go = mTransform.Find("Button_add_go").gameObject;
		Button_accept_go = mTransform.Find("Button_accept_go").gameObject;
		Button_removeBlack_go = mTransform.Find("Button_removeBlack_go").gameObject;
		// Each lambda reads buddyID when clicked, not when wired, so OnAwake wires once and a
		// reused row acts on the id from its latest Init; before any Init that id is 0.
		UIEventListener.Get(Button_away_go).onClick = go => MsgBuddy.Instance.ReqAway(buddyID);
		UIEventListener.Get(Button_get_go).onClick = go => MsgBuddy.Instance.ReqGet(buddyID);
		UIEventListener.Get(Button_delete_go).onClick = go => MsgBuddy.Instance.ReqRemoveBuddy(buddyID);
		UIEventListener.Get(Button_add_go).onClick = go => MsgBuddy.Instance.ReqAddBuddy(buddyID);
		UIEventListener.Get(Button_accept_go).onClick = go => MsgBuddy.Instance.ReqAcceptBuddy(buddyID);
		UIEventListener.Get(Button_removeBlack_go).onClick = go => MsgBuddy.Instance.ReqRemoveBalck(buddyID);
	}

	public void Init(uint id, BuddyFaceMdt.BuddyToggle toggle)
	{
		buddyID = id;
		BuddyUnit unit;
		// Recommended and waiting players have their own lookups, while the buddy and black list
		// tabs both fall through to the buddy lookup.
		switch (toggle)
		{
			case BuddyFaceMdt.BuddyToggle.Recommend:
				unit = ALDAREX.GameDataMgr.buddyData.GetRecommendUnit(id);
				break;
			case BuddyFaceMdt.BuddyToggle.WaitingList:
				unit = ALDAREX.GameDataMgr.buddyData.GetWaitingUnit(id);
				break;
			default:
				unit = ALDAREX.GameDataMgr.buddyData.GetBuddyUnit(id);
				break;
		}
		// With no unit for this id, the row keeps the text and buttons it showed before, while
		// buddyID already holds the new id.
		if (unit == null)
		{
			return;
		}
		BuddyName_txt.text = unit.Name;
		Label_Level_txt.text = unit.Lv.ToString();
		Power_txt.text = unit.Power.ToString();
		GuildName_txt.text = unit.unionName;
		BUddyState_txt.text = unit.lastLoginTimeShow;
		bool isBuddy = toggle == BuddyFaceMdt.BuddyToggle.BuddyList;
		// Give and get show only on the buddy tab, and only when their flag equals 1; any other
		// value hides them.
		Button_away_go.SetActive(isBuddy && unit.canGiveGift == 1);
		Button_get_go.SetActive(isBuddy && unit.canReceiveGift == 1);
		Button_delete_go.SetActive(isBuddy);
		// Each of these three buttons shows on its own tab only.
		Button_add_go.SetActive(toggle == BuddyFaceMdt.BuddyToggle.Recommend);
		Button_accept_go.SetActive(toggle == BuddyFaceMdt.BuddyToggle.WaitingList);
		Button_removeBlack_go.SetActive(toggle == BuddyFaceMdt.BuddyToggle.BlackList);
	}
}
