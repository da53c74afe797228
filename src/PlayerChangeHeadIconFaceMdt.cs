/*
 * Runs a panel where the player picks a head icon or head frame. A wrap grid shows the current
 * filtered list of head units, four to a row, using 24 pooled items. A detail area shows the
 * selected unit's name, description, time text, use-button state and attributes. Tab and category
 * buttons store a category in playerheadData.toggle; UpdateFace turns it into a toggle and a list,
 * and ControlElseGo makes a unit current. When the unit's config names an avatar effect, the
 * mediator registers with AllUpdate and ZUpdate steps through numbered sprite frames. OnInit must
 * run before OnOpen, which reads the data field set there.
 */
using CEvent;
using System.Collections.Generic;
using UI;
using UnityEngine;
using ZMG;

public class PlayerChangeHeadIconFaceMdt : MediatorBase<PlayerChangeHeadIconFaceView>, IZUpdate
{
	/// <summary>
	/// Static, so it holds the category most recently applied by SetData or UpdateFace.
	/// </summary>
	public static HeadToggle FaceToggle;
	private UIToggle _curToggle;
	private PlayerHeadData data;

	/// <summary>
	/// Backs the grid. UpdateFace replaces it, ControlHeadText sorts it in place, and the async
	/// prefab callback first assigns it.
	/// </summary>
	private List<PlayerHeadUnit> headUnits;

	/// <summary>
	/// Base sprite name of the animated effect, copied from the current unit's config in
	/// ControlElseGo.
	/// </summary>
	private string cfgeff;

	/// <summary>
	/// Frame count of that effect, used by ZUpdate to wrap the frame index.
	/// </summary>
	private int cfgeffnum;

	/// <summary>
	/// After ControlElseGo, at most one of isaddHead and isaddFrame is true, and it picks the
	/// sprite ZUpdate animates.
	/// </summary>
	private bool isaddHead;

	private bool isaddFrame;

	/// <summary>
	/// Maps each pooled grid GameObject to its wrapper so RefreshAllHeroIcon can find it from the
	/// object the wrap passes in.
	/// </summary>
	private Dictionary<GameObject, PlayerHeadIconItem> itemDic = new Dictionary<GameObject, PlayerHeadIconItem>();

	/// <summary>
	/// Effect frame index advanced by ZUpdate; selecting another unit does not reset it.
	/// </summary>
	private int i;

	/// <summary>
	/// Accumulates deltaTime until the next effect frame is due.
	/// </summary>
	private float timer;

	private List<HSTAttItem> attItemList = new List<HSTAttItem>();

	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.PlayerChangeHeadIconFace);
		}
	}

	public void SetData(int type)
	{
		FaceToggle = (HeadToggle)type;
		ALDAREX.GameDataMgr.playerheadData.toggle = type;
	}

	public override int needPanelNum
	{
		get
		{
			return 8;
		}
	}

	public override void OnDestroy()
	{
		UI.ItemBase.ClearItemBase(itemDic);
		UI.ItemBase.ClearItemBase(attItemList);
		_curToggle = null;
		itemDic.Clear();
		headUnits.Clear();
		attItemList.Clear();
	}

	public override void OnInit()
	{
		ALDAREX.GameDataMgr.playerheadData.InitData();
		data = ALDAREX.GameDataMgr.playerheadData;
		((Behaviour)view.HeadIconWarp).enabled = false;
		MsgPlayerHead.Instance.ReqPlayerHeadList();
		// Clears any earlier items, creates 24 children under HeadIcon_go, and sets up the wrap
		// for four columns.
		Ixlarel.Asset.AssetMgr.LoadAssetAsync("UI/GuideUI/PlayerHeadIconItem.prefab", delegate(Ixlarel.Asset.ABLoadOperation.AssetOperation ao)
		{
			UI.ItemBase.ClearItemBase(itemDic);
			GameObject itemPrefab = (GameObject)ao.GetAsset();
			for (int i = 0; i < 24; i++)
			{
				GameObject itemGo = NGUITools.AddChild(view.HeadIcon_go, itemPrefab.gameObject);
				PlayerHeadIconItem playerHeadIconItem = new PlayerHeadIconItem();
				playerHeadIconItem.OnAwake(itemGo);
				itemDic.Add(itemGo, playerHeadIconItem);
			}
			view.HeadIconWarp.LieShu = 4f;
			view.HeadIconWarp.onInitializeItem = RefreshAllHeroIcon;
			view.HeadIconWarp.maxIndex = 0;
			((Behaviour)view.HeadIconWarp).enabled = true;
			view.HeadIconWarp.cullContent = false;
			headUnits = data.GetHeadAllList();
			// Rows are indexed from 0 down to negative numbers. For example, 10 units gives
			// CeilToInt(2.5) = 3 rows, so minIndex is -2. With no units, minIndex becomes 1, which
			// is above maxIndex 0.
			view.HeadIconWarp.minIndex = -(Mathf.CeilToInt(headUnits.Count * 0.25f) - 1);
			view.HeadIconWarp.ResetAllItem(false);
			view.HeadIcon_sv.ResetPosition();
		});
		for (int i = 0; i < view.headList.Count; i++)
		{
			// All category buttons share HeadControl; view.headDic tells them apart.
			UIEventListener.Get(view.headList[i].gameObject).onClick = HeadControl;
		}
		UIEventListener.Get(view.head_tog.gameObject).onClick = LeftButton;
		UIEventListener.Get(view.headframe_tog.gameObject).onClick = RightButton;
		UIEventListener.Get(view.Button_close_go.gameObject).onClick = OnBtn_Close;
		UIEventListener.Get(view.use_btn.gameObject).onClick = UseHead;
		UIEventListener.Get(view.exchange_btn.gameObject).onClick = Exchange;
		UIEventListener.Get(view.attrall_btn.gameObject).onClick = AttrPandect;
	}

	public override void OnClose()
	{
		// Undoes what OnOpen and ControlElseGo set up: the event listeners, each item's updates,
		// and this mediator's effect update.
		CEvent.ZEventCenter.RemoveEventListener("EV_PLAYER_CHANGEHEADTEXT_OK", ControlHeadText);
		CEvent.ZEventCenter.RemoveEventListener("EV_PLAYER_CHANGEHEAD_SUC", ControlHeadText);
		using (Dictionary<GameObject, PlayerHeadIconItem>.Enumerator enumerator = itemDic.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				enumerator.Current.Value.RemoveCurUpdata();
			}
		}
		AllUpdate.RemoveUpdate(this);
	}

	public override void OnOpen()
	{
		// These panels are one depth above the view, so NGUI draws them over it.
		view.Toggle1_pn.depth = view.depth + 1;
		view.Toggle2_pn.depth = view.depth + 1;
		view.HeadIcon_pn.depth = view.depth + 1;
		view.ToggleCut_pn.depth = view.depth + 1;
		CEvent.ZEventCenter.AddEventListener("EV_PLAYER_CHANGEHEADTEXT_OK", ControlHeadText);
		CEvent.ZEventCenter.AddEventListener("EV_PLAYER_CHANGEHEAD_SUC", ControlHeadText);
		MsgPlayerHead.Instance.ReqPlayerHeadList();
		view.Toggle1_pn.gameObject.SetActive(true);
		view.Toggle2_pn.gameObject.SetActive(false);
		// Each opening starts with the player's equipped head as the current unit.
		data.curHeadUnit = data.GetHeadOrFrame((int)ALDAREX.GameDataMgr.playerData.Head);
		view.else_go.SetActive(true);
		data.toggle = 0;
		view.Toggle_All_tog.value = true;
		view.head_tog.value = true;
		ChangeToggleCur();
		ALDAREX.GameDataMgr.playerheadData.toggle = 0;
		UpdateFace(null);
	}

	public void ChangeToggleCur()
	{
		ControlElseGo(data.curHeadUnit);
	}

	/// <summary>
	/// Makes unit current and fills the detail area. atype 1 is treated as a head; anything else is
	/// treated as a frame. Old effect sprites are hidden first so a previous selection's effect
	/// does not linger.
	/// </summary>
	private void ControlElseGo(PlayerHeadUnit unit)
	{
		data.curHeadUnit = unit;
		if (isaddHead || isaddFrame)
		{
			view.frameeff_sp.gameObject.SetActive(false);
			view.headback_sp.gameObject.SetActive(false);
			isaddHead = false;
			isaddFrame = false;
		}
		view.name_txt.text = unit.name;
		JSCProfilePictureCfg profilePictureCfg = CfgMgr.Instance.GetProfilePictureCfg(unit.id);
		if (unit.atype == 1)
		{
			view.head_sp.spriteName = unit.icon;
			if (!string.IsNullOrEmpty(profilePictureCfg.avatar))
			{
				isaddHead = true;
			}
		}
		else
		{
			view.frame_sp.spriteName = data.curHeadUnit.icon;
			if (!string.IsNullOrEmpty(profilePictureCfg.avatar))
			{
				isaddFrame = true;
			}
		}
		cfgeff = profilePictureCfg.avatar;
		cfgeffnum = profilePictureCfg.avatarNum;
		view.frame_sp.gameObject.SetActive(unit.atype != 1);
		view.head_sp.gameObject.SetActive(unit.atype == 1);
		view.des_txt.text = unit.des;
		// A negative time, or a time of 0 with isdata 0, uses one fixed string. Every other case
		// formats a second string with the time.
		if (unit.time < 0)
		{
			view.time_txt.text = JSUtil.FormatUIString(300102);
		}
		else if (unit.time > 0)
		{
			view.time_txt.text = JSUtil.FormatUIString(300098, unit.time);
		}
		else if (unit.time == 0 && unit.isdata == 0)
		{
			view.time_txt.text = JSUtil.FormatUIString(300102);
		}
		else
		{
			view.time_txt.text = JSUtil.FormatUIString(300098, unit.time);
		}
		controlIsTrue();
		// The frame flag is checked first, so only one effect sprite runs. When neither flag is
		// set, the mediator leaves AllUpdate and ZUpdate stops.
		if (isaddFrame)
		{
			AllUpdate.AddUpdate(this);
			view.frameeff_sp.gameObject.SetActive(true);
			isaddHead = false;
			view.headback_sp.gameObject.SetActive(false);
		}
		else if (isaddHead)
		{
			AllUpdate.AddUpdate(this);
			view.frameeff_sp.gameObject.SetActive(false);
			isaddFrame = false;
			view.headback_sp.gameObject.SetActive(true);
		}
		else
		{
			AllUpdate.RemoveUpdate(this);
			isaddHead = false;
			isaddFrame = false;
			view.frameeff_sp.gameObject.SetActive(false);
			view.headback_sp.gameObject.SetActive(false);
		}
		CurAttrAct();
	}

	private void OnBtn_Close(GameObject obj)
	{
		ALDAREX.FaceCenter.ClosePlayerChangeHeadIconFace();
	}

	/// <summary>
	/// Switches to the head tab with toggle 0. UpdateFace rebuilds headUnits before the equipped
	/// head is selected.
	/// </summary>
	private void LeftButton(GameObject go)
	{
		view.Toggle1_pn.gameObject.SetActive(true);
		view.Toggle2_pn.gameObject.SetActive(false);
		data.toggle = 0;
		view.Toggle_All_tog.value = true;
		UpdateFace(null);
		data.curHeadUnit = data.GetHeadOrFrame((int)ALDAREX.GameDataMgr.playerData.Head);
		ChangeToggleCur();
		view.HeadIconWarp.minIndex = -(Mathf.CeilToInt(headUnits.Count * 0.25f) - 1);
		view.HeadIconWarp.ResetAllItem(true);
	}

	/// <summary>
	/// Frame-tab counterpart of LeftButton: it uses toggle 4 and selects the player's equipped
	/// frame.
	/// </summary>
	private void RightButton(GameObject go)
	{
		view.Toggle1_pn.gameObject.SetActive(false);
		view.Toggle2_pn.gameObject.SetActive(true);
		data.toggle = 4;
		view.Toggle_All2_tog.value = true;
		UpdateFace(null);
		data.curHeadUnit = data.GetHeadOrFrame((int)ALDAREX.GameDataMgr.playerData.Frame);
		ChangeToggleCur();
		view.HeadIconWarp.minIndex = -(Mathf.CeilToInt(headUnits.Count * 0.25f) - 1);
		view.HeadIconWarp.ResetAllItem(true);
	}

	/// <summary>
	/// Reads the category from playerheadData.toggle and picks the matching toggle and list. A
	/// value no case matches keeps the previous list. It then refreshes the ItemData.HEADDEBRIS
	/// count label and resets the grid to the top.
	/// </summary>
	private void UpdateFace(CEvent.ZEvent e)
	{
		FaceToggle = (HeadToggle)ALDAREX.GameDataMgr.playerheadData.toggle;
		switch (FaceToggle)
		{
		case HeadToggle.AllHead:
			_curToggle = view.Toggle_All_tog;
			headUnits = ALDAREX.GameDataMgr.playerheadData.GetHeadAllList();
			break;
		case HeadToggle.WuHead:
			_curToggle = view.Toggle_Wu_tog;
			headUnits = ALDAREX.GameDataMgr.playerheadData.GetHeadList(1);
			break;
		case HeadToggle.HuoHead:
			_curToggle = view.Toggle_Huo_tog;
			headUnits = ALDAREX.GameDataMgr.playerheadData.GetHeadList(2);
			break;
		case HeadToggle.CheHead:
			_curToggle = view.Toggle_Cheng_tog;
			headUnits = ALDAREX.GameDataMgr.playerheadData.GetHeadList(3);
			break;
		case HeadToggle.AllHeadFrame:
			_curToggle = view.Toggle_All2_tog;
			headUnits = ALDAREX.GameDataMgr.playerheadData.GetHeadFrameAllList();
			break;
		case HeadToggle.VIPFrame:
			_curToggle = view.Toggle_Vip2_tog;
			headUnits = ALDAREX.GameDataMgr.playerheadData.GetHeadFrameList(4);
			break;
		case HeadToggle.WuFrame:
			_curToggle = view.Toggle_Wu2_tog;
			headUnits = ALDAREX.GameDataMgr.playerheadData.GetHeadFrameList(1);
			break;
		case HeadToggle.HuoFrame:
			_curToggle = view.Toggle_Huo2_tog;
			headUnits = ALDAREX.GameDataMgr.playerheadData.GetHeadFrameList(2);
			break;
		case HeadToggle.ShiFrame:
			_curToggle = view.Toggle_Shi2_tog;
			headUnits = ALDAREX.GameDataMgr.playerheadData.GetHeadFrameList(5);
			break;
		case HeadToggle.KuaFrame:
			_curToggle = view.Toggle_Kua2_tog;
			headUnits = ALDAREX.GameDataMgr.playerheadData.GetHeadFrameList(6);
			break;
		}
		view.usebtnshop_txt.text = ALDAREX.GameDataMgr.propData.GetPropUnitCount(ItemData.HEADDEBRIS).ToString();
		view.HeadIconWarp.minIndex = -(Mathf.CeilToInt(headUnits.Count * 0.25f) - 1);
		view.HeadIconWarp.ResetAllItem(false);
		view.HeadIcon_sv.ResetPosition();
	}

	/// <summary>
	/// Selects the first unit of the new list. If the list is empty, the previous selection stays.
	/// </summary>
	private void ActOne()
	{
		if (headUnits.Count > 0)
		{
			ControlElseGo(headUnits[0]);
		}
		view.HeadIconWarp.minIndex = -(Mathf.CeilToInt(headUnits.Count * 0.25f) - 1);
		view.HeadIconWarp.ResetAllItem(true);
	}

	/// <summary>
	/// States 1 and 2 disable the use button, including its collider, and tint it (0,1,1). State 0
	/// re-enables it and restores white. Any other state leaves the button unchanged.
	/// </summary>
	private void controlIsTrue()
	{
		if (data.curHeadUnit.state == 1)
		{
			view.use_btn.enabled = false;
			view.use_btn.GetComponent<BoxCollider>().enabled = false;
			view.use_btn.GetComponent<UISprite>().color = new Color(0f, 1f, 1f);
			view.usebtntxt_txt.text = JSUtil.FormatUIString(300103);
		}
		else if (data.curHeadUnit.state == 2)
		{
			view.use_btn.enabled = false;
			view.use_btn.GetComponent<BoxCollider>().enabled = false;
			view.use_btn.GetComponent<UISprite>().color = new Color(0f, 1f, 1f);
			view.usebtntxt_txt.text = JSUtil.FormatUIString(300104);
		}
		else if (data.curHeadUnit.state == 0)
		{
			view.use_btn.enabled = true;
			view.use_btn.GetComponent<BoxCollider>().enabled = true;
			view.use_btn.GetComponent<UISprite>().color = new Color(1f, 1f, 1f);
			view.use_btn.GetComponent<UIButton>().defaultColor = new Color(1f, 1f, 1f);
			view.usebtntxt_txt.text = JSUtil.FormatUIString(300105);
		}
	}

	/// <summary>
	/// Sorts after a list or head change, then redraws the detail area for data.curHeadUnit, so a
	/// changed state appears on the use button.
	/// </summary>
	public void ControlHeadText(CEvent.ZEvent e)
	{
		headUnits.Sort(ALDAREX.GameDataMgr.playerheadData.PlayerHeadSort);
		view.HeadIconWarp.minIndex = -(Mathf.CeilToInt(headUnits.Count * 0.25f) - 1);
		view.HeadIconWarp.ResetAllItem(true);
		ChangeToggleCur();
	}

	/// <summary>
	/// realIndex is a row number of 0 or below, and wrapIndex % 4 gives the column. For example,
	/// realIndex -2 and wrapIndex 9 give 8 + 1 = 9. Items past the end of the list are hidden.
	/// </summary>
	private void RefreshAllHeroIcon(GameObject go, int wrapIndex, int realIndex)
	{
		PlayerHeadIconItem playerHeadIconItem = itemDic[go];
		int headIndex = Mathf.Abs(realIndex * 4) + wrapIndex % 4;
		if (headIndex >= headUnits.Count)
		{
			go.SetActive(false);
			return;
		}
		if (!go.activeSelf)
		{
			go.SetActive(true);
		}
		playerHeadIconItem.Init(headUnits[headIndex]);
	}

	private void HeadControl(GameObject go)
	{
		// headDic maps the clicked button to its HeadToggle value.
		ALDAREX.GameDataMgr.playerheadData.toggle = (int)view.headDic[go];
		UpdateFace(null);
		ActOne();
	}

	private void UseHead(GameObject go)
	{
		int id = data.curHeadUnit.id;
		MsgPlayerHead.Instance.ReqClickUSE(id);
	}

	private void Exchange(GameObject go)
	{
		// Opens shop 14 only once the player reaches its config openLevel; below that level, a
		// float text shows the shop's name and level.
		JSCShoppingCfg shoppingCfg = CfgMgr.Instance.GetShoppingCfg(14);
		if (ALDAREX.GameDataMgr.playerData.Level < shoppingCfg.openLevel)
		{
			ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DEFAULT, 0, JSUtil.FormatUIString(600305, shoppingCfg.name, shoppingCfg.openLevel));
		}
		else
		{
			ALDAREX.FaceCenter.OpenShopFace(14);
		}
	}

	private void AttrPandect(GameObject go)
	{
		// The flag is set before the attribute face opens, so that face can read it.
		ALDAREX.GameDataMgr.playerheadData.IsHeadAttr = true;
		ALDAREX.FaceCenter.OpenHeroStarTrainAttFace();
	}

	/// <summary>
	/// The row pool grows to the attribute count and never shrinks. Extra rows are hidden, and
	/// units without attributes hide the whole grid.
	/// </summary>
	private void CurAttrAct()
	{
		if (ALDAREX.GameDataMgr.playerheadData.IsAttrHave(data.curHeadUnit.id))
		{
			view.Grid_attList_grd.gameObject.SetActive(true);
			List<HeadAtt> attributeList = ALDAREX.GameDataMgr.playerheadData.GetAttributeList(data.curHeadUnit.id);
			if (attItemList.Count < attributeList.Count)
			{
				int missingCount = attributeList.Count - attItemList.Count;
				for (int i = 0; i < missingCount; i++)
				{
					GameObject attItemGo = NGUITools.AddChild(view.Grid_attList_grd.gameObject, view.Obj_attItem_go);
					HSTAttItem hSTAttItem = new HSTAttItem();
					hSTAttItem.OnAwake(attItemGo);
					attItemList.Add(hSTAttItem);
				}
			}
			for (int j = 0; j < attItemList.Count; j++)
			{
				if (j < attributeList.Count)
				{
					string key = JSUtil.GetAttributeName(attributeList[j].key);
					int value = attributeList[j].value;
					attItemList[j].UpdateView(key, value);
				}
				else
				{
					attItemList[j].Hide();
				}
			}
			view.Panel_att_pn.GetComponent<UIScrollView>().ResetPosition();
			view.Grid_attList_grd.repositionNow = true;
		}
		else
		{
			view.Grid_attList_grd.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Advances one effect frame every 0.06 s while the current unit has an id and a config. The
	/// wrap check runs after drawing and before the increment, so with cfgeffnum 3 the frames shown
	/// are 0,1,2,3,1,2,3,… The timer resets only when a frame is drawn.
	/// </summary>
	public void ZUpdate()
	{
		timer += Time.deltaTime;
		if (!(timer >= 0.06f))
		{
			return;
		}
		int id = data.curHeadUnit.id;
		if (id != 0 && CfgMgr.Instance.GetProfilePictureCfg(id) != null)
		{
			if (isaddHead)
			{
				PlayIconEffect(view.headback_sp, cfgeff, i);
			}
			else if (isaddFrame)
			{
				PlayIconEffect(view.frameeff_sp, cfgeff, i);
			}
			if (i >= cfgeffnum)
			{
				i = 0;
			}
			timer = 0.0f;
			i++;
		}
	}

	/// <summary>
	/// Pads the index to three digits: 7 becomes name_007, 42 becomes name_042, and 123 becomes
	/// name_123.
	/// </summary>
	public void PlayIconEffect(UISprite sprite, string name, int index)
	{
		if (index <= 9)
		{
			sprite.spriteName = name + "_00" + index;
		}
		else if (index >= 10 && index <= 99)
		{
			sprite.spriteName = name + "_0" + index;
		}
		else
		{
			sprite.spriteName = name + "_" + index;
		}
	}

	/// <summary>
	/// One attribute row in the grid, with a key label and a value label found by child name.
	/// </summary>
	private class HSTAttItem : UI.ItemBase
	{
		private UILabel attrkey;

		private UILabel attrvalue;

		public override void OnAwake(GameObject viewGO)
		{
			base.OnAwake(viewGO);
			mTransform.gameObject.SetActive(true);
			attrkey = mTransform.Find("attrkey_txt").GetComponent<UILabel>();
			attrvalue = mTransform.Find("attrvalue_txt").GetComponent<UILabel>();
		}

		public void UpdateView(string key, int value)
		{
			mTransform.gameObject.SetActive(true);
			// Appends a full-width colon to the key and prefixes the value with "+".
			attrkey.text = key + "：";
			attrvalue.text = "+" + value.ToString();
		}

		public override void OnDestroy()
		{
			// Destroys the row's own GameObject before the base cleanup, so clearing attItemList
			// also removes its rows from the grid.
			UnityEngine.Object.Destroy(mTransform.gameObject);
			base.OnDestroy();
			attrkey = null;
			attrvalue = null;
		}

		public void Hide()
		{
			mTransform.gameObject.SetActive(false);
		}
	}
}
