/********************************************************************
	purpose:	我的战斗界面
*********************************************************************/
using System;
using System.Collections.Generic;
using CEvent;
using ZMG;
using UI;
using Ixlarel.Asset;
using UnityEngine;

/// <summary>
/// Runs the player's own camp-fight panel: it shows the player's stats and model, fills a fixed set
/// of enemy rows, and rate-limits the change-enemy button by server time. OnOpen registers a
/// per-frame update and two event listeners, then requests person info. ResPersonInfo fills the
/// labels and, on its first response after each open, requests the enemy list, which ResEnemyInfo
/// writes into the rows. ZUpdate compares server time with cacheSerTime every frame to switch the
/// change button between a countdown and its ready state. OnClose removes the update and both
/// listeners that OnOpen added.
/// </summary>
public class CampFightMyFightFaceMdt : 	MediatorBase<CampFightMyFightUIPanel>, IZUpdate
{
	#region 公有属性
	public override PanelVO uiData
	{
		get { return PanelData.GetPanelVO(PanelID.CampFightMyFightFace); }
	}
	#endregion

	#region Private Var
	private List<CFMyFightItem> playerItemList = new List<CFMyFightItem>();		// 敌手列表
	private CFMyFightItem myItem;												// 自己
	private CFPlayerUnit myData;												// 自己数据模型
	/// <summary>
	/// Reset to true in every OnOpen, so the enemy list is requested once per open, after the first
	/// person-info response; later person-info events only refresh the labels.
	/// </summary>
	private bool isFirstReqEnemy = true;										// 首次请求敌手
    private UISprite spnChangeEnemy;											// 换一批按钮阴影
	private BoxCollider boxChangeEnemy;											// 换一批按钮碰撞盒
    /// <summary>
    /// Server time of the last accepted change click. It starts at 0, so the button is usable at
    /// once unless server time is itself below the cooldown.
    /// </summary>
    private double cacheSerTime;													// 换一批按钮的点击缓存时间
	#endregion

	#region 接口实现
    public override void OnInit()
	{
        JSUtil.AddUIAnchorByPixel(view.mTransform.Find("Obj_info_down").gameObject, UIAnchor.Side.Center, new Vector2(0, -500.22f), go);
		UIEventListener.Get(view.Button_help_go).onClick = OnClickHelpBtn;
		UIEventListener.Get(view.Button_addCount_go).onClick = OnClickBuyCountBtn;
		UIEventListener.Get(view.Button_addAttribute_go).onClick = OnClickAddAttributeBtn;
		UIEventListener.Get(view.Button_change_go).onClick = OnClickChangePlayerBtn;
		myItem = new CFMyFightItem();
		myItem.OnAwake(view.Obj_ownModel_go);
		// One row object per child of the enemy grid, so the grid's child count fixes how many
		// enemies ResEnemyInfo can show.
		for (int i = 0; i < view.Grid_enemyList_grd.transform.childCount; i++)
		{
			CFMyFightItem item = new CFMyFightItem();
			item.OnAwake(view.Grid_enemyList_grd.transform.GetChild(i).gameObject, false);
			playerItemList.Add(item);
		}
	}

	public override void OnOpen()
	{
		// Must stay paired with RemoveUpdate in OnClose, or ZUpdate keeps running on a closed
		// panel.
		AllUpdate.AddUpdate(this);
		ZEventCenter.AddEventListener("EV_CAMPFIGHT_PERSONINFOR", ResPersonInfo);
        ZEventCenter.AddEventListener("EV_CAMPFIGHT_CHANGE_ENEMY", ResEnemyInfo);
		isFirstReqEnemy = true;
		// Listeners are added before this request so its EV_CAMPFIGHT_PERSONINFOR response reaches
		// ResPersonInfo.
		MsgCampFight.Instance.ReqPersonInfo();
	}

    public void ZUpdate()
    {
        // Cooldown still running. Example: with a cooldown of 10, a click at 100.0 and the time
        // now 103.4, 6.6 seconds remain, and the int cast shows "6s".
        if (TimeMgr.serverTime - cacheSerTime < ALDAREX.GameDataMgr.campFightData.CF_REST_ENEMY_CD)
        {
            double second = ALDAREX.GameDataMgr.campFightData.CF_REST_ENEMY_CD - (TimeMgr.serverTime - cacheSerTime);
            view.Label_change_tile_txt.text = EString.EFormat("{0}s", (int)second);
            SetChangeEnemyState(false);
        }
        else
        {
            SetChangeEnemyState(true);
            view.Label_change_tile_txt.text = JSUtil.FormatUIString(4079);
        }
    }

	public override void OnClose()
	{
		AllUpdate.RemoveUpdate(this);
		ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_PERSONINFOR", ResPersonInfo);
        ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_CHANGE_ENEMY", ResEnemyInfo);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		if (myItem != null)
		{
			myItem.OnDestroy();
		}
		myItem = null;
		ItemBase.ClearItemBase(playerItemList);
        spnChangeEnemy = null;
        boxChangeEnemy = null;
	}
	#endregion

	#region 按钮响应
	private void OnClickHelpBtn(GameObject go)
	{
		ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(4226), JSUtil.FormatUIString(4227));
	}

	private void OnClickBuyCountBtn(GameObject go)
	{
		// The dialog shows myData.restCostGold; choosing yes runs OnSureRestEnterCount.
		ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(4023, myData.restCostGold), DialogType.No_Yes, new Action[] { OnSureRestEnterCount });
	}

	private void OnClickAddAttributeBtn(GameObject go)
	{
		ALDAREX.FaceCenter.OpenCampFightAddAttributeFace(CF_ADD_ATTRIBUTE_TYPE.add_personal_attribute);
	}

	private void OnClickChangePlayerBtn(GameObject go)
	{
        // Repeats the ZUpdate test, so a click that lands before the collider is disabled is still
        // ignored.
        if (TimeMgr.serverTime - cacheSerTime < ALDAREX.GameDataMgr.campFightData.CF_REST_ENEMY_CD)
        {
            return;
        }
		if (myData.changeEnemyCount <= 0)
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_TEXT, 0, JSUtil.FormatUIString(4096));
			return;
		}

        // The cooldown starts at the click, not at the server reply, so it runs even if the
        // request gets no answer.
        cacheSerTime = TimeMgr.serverTime;
		MsgCampFight.Instance.ReqChangeEnemy((uint)myData.byCityId);
	}
	#endregion

	#region 点击操作
	private void OnSureRestEnterCount()
	{
		// When IsGoldFulfil returns false, no purchase request is sent.
		if (!ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)myData.restCostGold))
		{
			return;
		}
		MsgCampFight.Instance.ReqBuyEnterCount();
	}
	#endregion

	#region 数据响应
	private void ResPersonInfo(ZEvent ev)
	{
		// myData is replaced on every response; the button handlers read the latest one.
		myData = ALDAREX.GameDataMgr.campFightData.GetPlayerUnit();
		//战斗城市
		view.Label_city_txt.text = CampFightData.GetCityName(myData.byCityId);
		//军团加成
		string addPercent = JSUtil.GetPercentValue(ALDAREX.GameDataMgr.fightforData.GetOfficeScorePlus(myData.office));
        view.Label_team_txt.text = JSUtil.FormatUIString(4097, addPercent);
		//主将
		view.Label_commander_txt.text = FightForData.GetOfficeName(myData.country, myData.office);
		//总分
        view.Label_score_txt.text = EString.EFormat("{0}", myData.score);
		//胜利个数
        view.Label_winCount_txt.text = EString.EFormat("{0}", myData.winCount);
		//剩余进入次数
        view.Label_enterCount_txt.text = EString.EFormat("{0}/{1}", myData.surpEnterCount, ALDAREX.GameDataMgr.campFightData.CF_MAX_ENTER_COUNT);
        // The buy-entries button shows only when no entries are left.
        view.Button_addCount_go.SetActive(myData.surpEnterCount == 0);
		//增加生命攻击防御
		view.Label_attribute_txt.text = GetAddAttributeTip();
		//敌手更换次数
        view.Label_change_txt.text = EString.EFormat("{0}/{1}", myData.changeEnemyCount, ALDAREX.GameDataMgr.campFightData.CF_MAX_CHANGE_COUNT);
		//自己模型
		myItem.UpdateViewOwn(myData);
		if (isFirstReqEnemy)
		{
			isFirstReqEnemy = false;
            MsgCampFight.Instance.ReqEnemyInfo((uint)myData.byCityId);
		}
	}

	private void ResEnemyInfo(ZEvent ev)
	{
		// 敌手列表
		List<CFPlayerUnit> userList = new List<CFPlayerUnit>();
		// Each event argument is a player id; the unit for each id comes from campFightData.
		for (int i = 0; i < ev.args.Length; i++)
		{
			userList.Add(ALDAREX.GameDataMgr.campFightData.GetPlayerUnit((uint)ev.args[i]));
		}
		// Rows past the number of ids keep whatever they showed before.
		for (int i = 0; i < userList.Count; i++)
		{
			playerItemList[i].UpdateViewEnemy(userList[i]);
		}
	}
	#endregion

	#region 工具方法
	private string GetAddAttributeTip()
	{
		float hpPercent = 0;
		float atkPercent = 0;
		float defPercent = 0;
		var list = ALDAREX.GameDataMgr.campFightData.GetPlayerUnit().GetAddAttributeList();
		for (int i = 0; i < list.Count; i++)
		{
			var data = list[i];
			switch ((CAMPFIGHT_ADD_ATTRIBUTE)data.cfg.name)
			{
				case CAMPFIGHT_ADD_ATTRIBUTE.CAA_ATTACK:
					// Each purchased entry adds value1 × count percent. Example: value1 5 and
					// count 3 give 0.15. Entries with any other attribute name add nothing.
					atkPercent += data.cfg.value1 * data.count * 0.01f;
					break;
				case CAMPFIGHT_ADD_ATTRIBUTE.CAA_DEFENSE:
					defPercent += data.cfg.value1 * data.count * 0.01f;
					break;
				case CAMPFIGHT_ADD_ATTRIBUTE.CAA_HP:
					hpPercent += data.cfg.value1 * data.count * 0.01f;
					break;
			}
		}
		return JSUtil.GetGreenTxt(JSUtil.FormatUIString(4047, atkPercent, defPercent, hpPercent));
	}

    private void SetChangeEnemyState(bool isState)
    {
        // Components are looked up once and kept; OnDestroy clears them.
        if (null == spnChangeEnemy)
        {
            spnChangeEnemy = view.Button_change_go.GetComponent<UISprite>();
        }
        if (null == boxChangeEnemy)
        {
            boxChangeEnemy = view.Button_change_go.GetComponent<BoxCollider>();
        }
        // When enabled the tint is (1,1,1), plain white. When disabled the red channel drops to 0,
        // giving (0,1,1).
        spnChangeEnemy.color = new Color(isState ? 1 : 0, 1f, 1f);
        boxChangeEnemy.enabled = isState;   
    }
	#endregion
}
