/*
 * Drives the faction panel, which has five tabs: members, news, management, building and
 * technology. OnInit waits for two item prefabs to load, then builds pooled rows and wires the
 * wrap contents to refresh callbacks that map a wrap index to a list entry. It also hooks up the
 * buttons and notify markers. OnOpen plays the entry tweens, sets panel depths, requests member
 * data and subscribes six data events, which OnClose removes again. Each tab click sets m_type,
 * and ChangeState shows the matching tableObj entry. The update handlers redraw from the shared
 * shiLiData.
 */
using System;
using System.Collections.Generic;
using CEvent;
using UI;
using UnityEngine;

public class YongYouShiLiFaceMdt : MediatorBase<YongYouShiLiFaceView>
{
	/// <summary>
	/// ChangeState casts these values to int and compares them with tableObj indices, so their
	/// order must match tableObj: chengyuan is 0 and keji is 4.
	/// </summary>
	private enum OpenUIType
	{
		chengyuan,
		dongtai,
		guanli,
		jianshe,
		keji
	}

	/// <summary>
	/// Matches the literal 5 used for the pooled member and applicant rows in OnInit and passed to
	/// TopByIndex in UpdateChengYuan.
	/// </summary>
	private const int ChengyuanItemNum = 5;

	/// <summary>
	/// Matches the literal 12 used for the pooled building and technology cells in OnInit.
	/// </summary>
	private const int ScienceItemNum = 12;

	private YongYouShiLiFaceMdt.OpenUIType m_type = YongYouShiLiFaceMdt.OpenUIType.chengyuan;

	private TweenAlpha ta;

	private TweenPosition tp;

	/// <summary>
	/// Holds the pooled rows of both the member list and the applicant list, keyed by GameObject so
	/// the wrap callbacks can find the item for the object they are handed.
	/// </summary>
	private Dictionary<GameObject, ChengYuanItem> itemDic = new Dictionary<GameObject, ChengYuanItem>();

	/// <summary>
	/// Same lookup for the building and technology cells.
	/// </summary>
	private Dictionary<GameObject, ScienceItem> scienceDic = new Dictionary<GameObject, ScienceItem>();

	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.YongYouShiLiFace);
		}
	}

	public override int needPanelNum
	{
		get
		{
			return 3;
		}
	}

	public override void OnInit()
	{
		// The load completes asynchronously, so each wrap content is configured inside its
		// callback, only after its items exist.
		Ixlarel.Asset.AssetMgr.LoadAssetAsync("UI/ShiLiUI/ChengYuanItem.prefab", delegate(Ixlarel.Asset.ABLoadOperation.AssetOperation ao)
		{
			ItemBase.ClearItemBase<ChengYuanItem>(this.itemDic);
			GameObject sourceGob = (GameObject)((object)ao.GetAsset());
			for (int i = 0; i < 5; i++)
			{
				// The scroll view is set on the source prefab before each AddChild, so each clone
				// carries the scroll view of the list it joins: first members, then applicants.
				sourceGob.GetComponent<UIDragScrollView>().scrollView = this.view.Panel_equip_pn.GetComponent<UIScrollView>();
				GameObject chengYuanGO = NGUITools.AddChild(this.view.chengYuan_Eq.gameObject, sourceGob);
				ChengYuanItem chengYuanItem = new ChengYuanItem();
				chengYuanItem.OnAwake(chengYuanGO);
				this.itemDic.Add(chengYuanGO, chengYuanItem);
				sourceGob.GetComponent<UIDragScrollView>().scrollView = this.view.Panel_shengQing_pn.GetComponent<UIScrollView>();
				GameObject shengQingGO = NGUITools.AddChild(this.view.shengQing_Eq.gameObject, sourceGob);
				ChengYuanItem shengQingItem = new ChengYuanItem();
				shengQingItem.OnAwake(shengQingGO);
				this.itemDic.Add(shengQingGO, shengQingItem);
			}
			this.view.chengYuan_Eq.onInitializeItem = new MUIWrapContent.OnInitializeItem(this.ChengYuanRefreshEquip);
			// The wrap runs realIndex from minIndex up to 0 and the refresh callbacks take its
			// absolute value; with 8 members minIndex is -7, giving list indices 0 to 7.
			this.view.chengYuan_Eq.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.shiLiData.chenYuanXinXiList.Count) - 1);
			this.view.chengYuan_Eq.LieShu = 1f;
			this.view.chengYuan_Eq.maxIndex = 0;
			this.view.chengYuan_Eq.enabled = true;
			this.view.chengYuan_Eq.cullContent = false;
			this.view.shengQing_Eq.onInitializeItem = new MUIWrapContent.OnInitializeItem(this.ShengQingRefreshEquip);
			this.view.shengQing_Eq.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.shiLiData.shengQingLieBiao.Count) - 1);
			this.view.shengQing_Eq.LieShu = 1f;
			this.view.shengQing_Eq.maxIndex = 0;
			this.view.shengQing_Eq.enabled = true;
			this.view.shengQing_Eq.cullContent = false;
		});
		Ixlarel.Asset.AssetMgr.LoadAssetAsync("UI/ShiLiUI/ScienceItem.prefab", delegate(Ixlarel.Asset.ABLoadOperation.AssetOperation ao)
		{
			GameObject sourceGob = (GameObject)((object)ao.GetAsset());
			for (int i = 0; i < 12; i++)
			{
				sourceGob.GetComponent<UIDragScrollView>().scrollView = this.view.build_pn.GetComponent<UIScrollView>();
				GameObject buildGO = NGUITools.AddChild(this.view.Build_Eq.gameObject, sourceGob);
				ScienceItem buildItem = new ScienceItem();
				buildItem.OnAwake(buildGO);
				this.scienceDic.Add(buildGO, buildItem);
				sourceGob.GetComponent<UIDragScrollView>().scrollView = this.view.science_pn.GetComponent<UIScrollView>();
				GameObject scienceGO = NGUITools.AddChild(this.view.Science_Eq.gameObject, sourceGob);
				ScienceItem scienceItem = new ScienceItem();
				scienceItem.OnAwake(scienceGO);
				this.scienceDic.Add(scienceGO, scienceItem);
			}
			this.view.Build_Eq.onInitializeItem = new MUIWrapContent.OnInitializeItem(this.BuildRefreshItem);
			this.view.Build_Eq.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.shiLiData.buildList.Count / 3) - 1);
			// The building and technology wraps set LieShu to 3, matching the three-per-row index
			// arithmetic in BuildRefreshItem and ScienceRefreshItem.
			this.view.Build_Eq.LieShu = 3f;
			this.view.Build_Eq.maxIndex = 0;
			this.view.Build_Eq.enabled = true;
			this.view.Build_Eq.cullContent = false;
			this.view.Science_Eq.onInitializeItem = new MUIWrapContent.OnInitializeItem(this.ScienceRefreshItem);
			this.view.Science_Eq.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.shiLiData.buildList.Count / 3) - 1);
			this.view.Science_Eq.LieShu = 3f;
			this.view.Science_Eq.maxIndex = 0;
			this.view.Science_Eq.enabled = true;
			this.view.Science_Eq.cullContent = false;
		});
		UIEventListener.Get(this.view.Bt_chengYuan_sp.gameObject).onClick = new Action<GameObject>(this.chengYuanClick);
		UIEventListener.Get(this.view.Bt_dongTai_sp.gameObject).onClick = new Action<GameObject>(this.dongTaiClick);
		UIEventListener.Get(this.view.Bt_guanLi_sp.gameObject).onClick = new Action<GameObject>(this.guanLiClick);
		UIEventListener.Get(this.view.Bt_jianShe_sp.gameObject).onClick = new Action<GameObject>(this.buildClick);
		UIEventListener.Get(this.view.Bt_keJi_sp.gameObject).onClick = new Action<GameObject>(this.scienceClick);
		UIEventListener.Get(this.view.Bt_sheZhi_sp.gameObject).onClick = new Action<GameObject>(this.sheZhiClick);
		// btnGoBuild_go and btnGoScience_go share GotoWarshipClick and open the same screen.
		UIEventListener.Get(this.view.btnGoBuild_go.gameObject).onClick = new Action<GameObject>(this.GotoWarshipClick);
		UIEventListener.Get(this.view.btnGoScience_go.gameObject).onClick = new Action<GameObject>(this.GotoWarshipClick);
		UIEventListener.Get(this.view.btnadd_go.gameObject).onClick = new Action<GameObject>(this.GotoProClick);
		UIEventListener.Get(this.view.Help_sp.gameObject).onClick = new Action<GameObject>(this.OnHelpClick);
		// Both close controls do the same thing: they hide the property popup.
		UIEventListener.Get(this.view.CloseSp_go.gameObject).onClick = delegate(GameObject go)
		{
			this.view.PropUI_pn.gameObject.SetActive(false);
		};
		UIEventListener.Get(this.view.close_go.gameObject).onClick = delegate(GameObject go)
		{
			this.view.PropUI_pn.gameObject.SetActive(false);
		};
		// Attaches notify markers to the management, building and technology buttons, each
		// listening to one notify type at the same offset.
		List<NotifyType> manageNotifies = new List<NotifyType>();
		manageNotifies.Add(NotifyType.NT_SHILI_SHENGQINGJIARU);
		ALDAREX.NotifyMgr.CreatNotifyPrefabMC(this.view.Bt_guanLi_sp.gameObject, 80, manageNotifies, new Vector3(80f, 54f, 0f));
		List<NotifyType> buildNotifies = new List<NotifyType>();
		buildNotifies.Add(NotifyType.NT_SHILI_BUILD);
		ALDAREX.NotifyMgr.CreatNotifyPrefabMC(this.view.Bt_jianShe_sp.gameObject, 80, buildNotifies, new Vector3(80f, 54f, 0f));
		List<NotifyType> researchNotifies = new List<NotifyType>();
		researchNotifies.Add(NotifyType.NT_SHILI_SCIENCE);
		ALDAREX.NotifyMgr.CreatNotifyPrefabMC(this.view.Bt_keJi_sp.gameObject, 80, researchNotifies, new Vector3(80f, 54f, 0f));
	}

	public override void OnDestroy()
	{
		// Releases the pooled member and applicant rows.
		ItemBase.ClearItemBase<ChengYuanItem>(this.itemDic);
	}

	public override void OnClose()
	{
		// Mirrors the six subscriptions made in OnOpen; keep the two lists in step when adding an
		// event.
		ZEventCenter.RemoveEventListener("EV_SHILI_CHENGYUAN", new EventFunc<ZEvent>(this.UpdateChengYuan));
		ZEventCenter.RemoveEventListener("EV_SHELI_SHENGQINGJIEMIAN", new EventFunc<ZEvent>(this.UpdateDongTai));
		ZEventCenter.RemoveEventListener("EV_SHILI_UPDATA_SHIJIAN", new EventFunc<ZEvent>(this.UpdateShiJian));
		ZEventCenter.RemoveEventListener("EV_SHILI_UPDATAXINXI", new EventFunc<ZEvent>(this.UpdateXinXi));
		ZEventCenter.RemoveEventListener("EV_SHILI_UPDATABUILD", new EventFunc<ZEvent>(this.UpdateBuild));
		ZEventCenter.RemoveEventListener("EV_SHILI_UPDATASCIENCE", new EventFunc<ZEvent>(this.UpdateScience));
	}

	public override void OnOpen()
	{
		// PropUI sits 10 above the view and Info one above PropUI, so the popup and its text draw
		// over the view.
		this.view.PropUI_pn.depth = this.view.depth + 10;
		this.view.Info_pn.depth = this.view.PropUI_pn.depth + 1;
		this.view.jieMian_go.transform.localScale = Vector3.one;
		// The tween components are reused if present and added otherwise; ResetToBeginning makes
		// each open replay the 0.3 s slide up from 50 units below and the fade from 0.4 to full
		// alpha.
		this.tp = this.view.jieMian_go.GetComponent<TweenPosition>();
		if (this.tp == null)
		{
			this.tp = this.view.jieMian_go.AddComponent<TweenPosition>();
		}
		this.tp.from = new Vector3(0f, -50f, this.view.jieMian_go.transform.localPosition.z);
		this.tp.to = new Vector3(0f, 0f, this.view.jieMian_go.transform.localPosition.z);
		this.tp.duration = 0.3f;
		this.tp.ResetToBeginning();
		this.tp.PlayForward();
		this.ta = this.view.jieMian_go.GetComponent<TweenAlpha>();
		if (this.ta == null)
		{
			this.ta = this.view.jieMian_go.AddComponent<TweenAlpha>();
		}
		this.ta.from = 0.4f;
		this.ta.to = 1f;
		this.ta.duration = 0.3f;
		this.ta.ResetToBeginning();
		this.ta.PlayForward();
		UIPanel rootPanel = this.view.mTransform.GetComponent<UIPanel>();
		// Each scroll panel gets its own depth above the root panel, from +1 to +5, so their
		// clipped contents are drawn in a fixed order.
		this.view.Panel_equip_pn.depth = rootPanel.depth + 1;
		this.view.Panel_shengQing_pn.depth = rootPanel.depth + 2;
		this.view.gongGao_pn.depth = rootPanel.depth + 3;
		this.view.build_pn.depth = rootPanel.depth + 4;
		this.view.science_pn.depth = rootPanel.depth + 5;
		MsgShiLi.Instance.ReqChenYuanXinXi();
		ZEventCenter.AddEventListener("EV_SHILI_CHENGYUAN", new EventFunc<ZEvent>(this.UpdateChengYuan));
		ZEventCenter.AddEventListener("EV_SHELI_SHENGQINGJIEMIAN", new EventFunc<ZEvent>(this.UpdateDongTai));
		ZEventCenter.AddEventListener("EV_SHILI_UPDATA_SHIJIAN", new EventFunc<ZEvent>(this.UpdateShiJian));
		ZEventCenter.AddEventListener("EV_SHILI_UPDATAXINXI", new EventFunc<ZEvent>(this.UpdateXinXi));
		ZEventCenter.AddEventListener("EV_SHILI_UPDATABUILD", new EventFunc<ZEvent>(this.UpdateBuild));
		ZEventCenter.AddEventListener("EV_SHILI_UPDATASCIENCE", new EventFunc<ZEvent>(this.UpdateScience));
		// Every open starts on the members tab, with the members toggle set to match.
		this.m_type = YongYouShiLiFaceMdt.OpenUIType.chengyuan;
		this.ChangeState();
		this.view.Bt_chengYuan_sp.gameObject.GetComponent<UIToggle>().Set(true);
		UIEventListener.Get(this.view.Bt_tuiChu_sp.gameObject).onClick = new Action<GameObject>(this.tuiChuClick);
		UIEventListener.Get(this.view.Bt_juJue_sp.gameObject).onClick = new Action<GameObject>(this.juJueClick);
		// Fills the members tab at once from what shiLiData already holds, without waiting for the
		// request above.
		this.UpdateChengYuan(null);
	}

	private void xiuGaiQQClick(GameObject go)
	{
		ALDAREX.FaceCenter.OpenShiLiGongGaoXiuGai(2);
	}

	private void sheZhiClick(GameObject go)
	{
		ALDAREX.FaceCenter.OpenShiLiRuHuiQuanXian();
	}

	private void juJueClick(GameObject go)
	{
		MsgShiLi.Instance.ReqYiJieJuJue();
	}

	private void tuiChuClick(GameObject go)
	{
		// A myZhiWei of 0 only re-requests member data. A value of 1 shows one confirmation text
		// and any other value shows another; confirming sends the exit request with the current
		// union ID.
		if (ALDAREX.GameDataMgr.shiLiData.myZhiWei == 0u)
		{
			MsgShiLi.Instance.ReqChenYuanXinXi();
			return;
		}
		int msg_id;
		if (ALDAREX.GameDataMgr.shiLiData.myZhiWei == 1u)
		{
			msg_id = 60073;
		}
		else
		{
			msg_id = 60074;
		}
		ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(msg_id, new object[0]), DialogType.Cancel_Sure, new Action[]
		{
			delegate
			{
				MsgShiLi.Instance.ReqTuiChuShiLi(ALDAREX.GameDataMgr.shiLiData.unionID);
			}
		}, null, false, true, 0, 0, false);
	}

	private void chengYuanClick(GameObject go)
	{
		this.m_type = YongYouShiLiFaceMdt.OpenUIType.chengyuan;
		this.ChangeState();
		// The members, news and management tabs each request server data after switching; the
		// build and technology tabs below only redraw from buildList.
		MsgShiLi.Instance.ReqChenYuanXinXi();
	}

	private void dongTaiClick(GameObject go)
	{
		this.m_type = YongYouShiLiFaceMdt.OpenUIType.dongtai;
		this.ChangeState();
		MsgShiLi.Instance.ReqShiLiShiJie();
	}

	private void guanLiClick(GameObject go)
	{
		this.m_type = YongYouShiLiFaceMdt.OpenUIType.guanli;
		this.ChangeState();
		MsgShiLi.Instance.ReqHuoQuShengQing();
	}

	private void buildClick(GameObject go)
	{
		this.m_type = YongYouShiLiFaceMdt.OpenUIType.jianshe;
		this.UpdateBuild(null);
		this.ChangeState();
	}

	private void scienceClick(GameObject go)
	{
		this.m_type = YongYouShiLiFaceMdt.OpenUIType.keji;
		this.UpdateScience(null);
		this.ChangeState();
	}

	private void GotoWarshipClick(GameObject go)
	{
		ALDAREX.FaceCenter.OpenShiLiJiBai();
	}

	private void GotoProClick(GameObject go)
	{
		// A null text leaves the popup closed; otherwise the fade is replayed each time the popup
		// opens.
		string propText = ALDAREX.GameDataMgr.shiLiData.PropShow();
		if (propText == null)
		{
			return;
		}
		this.view.Info_txt.text = propText;
		if (this.view.PropUI_pn.GetComponent<TweenAlpha>() == null)
		{
			this.view.PropUI_pn.AddComponent<TweenAlpha>();
		}
		this.view.PropUI_pn.GetComponent<TweenAlpha>().ResetToBeginning();
		this.view.PropUI_pn.GetComponent<TweenAlpha>().PlayForward();
		this.view.PropUI_pn.gameObject.SetActive(true);
	}

	private void ChangeState()
	{
		// Resetting findPositionIndex on every tab switch keeps UpdateChengYuan from scrolling to
		// a member chosen earlier.
		ALDAREX.GameDataMgr.shiLiData.findPositionIndex = -1;
		for (int i = 0; i < this.view.tableObj.Length; i++)
		{
			// Only the table whose index equals the enum value stays active, e.g. jianshe (3)
			// shows tableObj[3].
			this.view.tableObj[i].SetActive((int)this.m_type == i);
		}
	}

	private void ChengYuanRefreshEquip(GameObject go, int wrapIndex, int realIndex)
	{
		List<Response12189.UnionMemberInfo> members = ALDAREX.GameDataMgr.shiLiData.chenYuanXinXiList;
		ChengYuanItem chengYuanItem = this.itemDic[go];
		// realIndex runs from 0 down to minIndex, so its absolute value is the list position; a
		// position at or past the count hides the row instead of filling it.
		int listIndex = Mathf.Abs(realIndex);
		if (listIndex >= members.Count)
		{
			go.SetActive(false);
			return;
		}
		if (!go.activeSelf)
		{
			go.SetActive(true);
		}
		chengYuanItem.chengYuanSetPanel(members[listIndex]);
	}

	private void ShengQingRefreshEquip(GameObject go, int wrapIndex, int realIndex)
	{
		List<Response12203.ApplyMemberInfo> applicants = ALDAREX.GameDataMgr.shiLiData.shengQingLieBiao;
		ChengYuanItem chengYuanItem = this.itemDic[go];
		// Same mapping for the applicant list; a hidden row is reactivated once it maps to a valid
		// entry again.
		int listIndex = Mathf.Abs(realIndex);
		if (listIndex >= applicants.Count)
		{
			go.SetActive(false);
			return;
		}
		if (!go.activeSelf)
		{
			go.SetActive(true);
		}
		chengYuanItem.shengQingSetPanel(applicants[listIndex]);
	}

	private void BuildRefreshItem(GameObject go, int wrapIndex, int realIndex)
	{
		List<ShiliScienceInfo> buildInfos = ALDAREX.GameDataMgr.shiLiData.buildList;
		ScienceItem scienceItem = this.scienceDic[go];
		// Each row holds three cells: the row start comes from realIndex times 3 and the column
		// from wrapIndex modulo 3, e.g. realIndex -2 and wrapIndex 7 give 6 + 1 = 7.
		int listIndex = Mathf.Abs(realIndex * 3) + wrapIndex % 3;
		if (listIndex >= buildInfos.Count)
		{
			go.SetActive(false);
			return;
		}
		if (!go.activeSelf)
		{
			go.SetActive(true);
		}
		// The second argument is 0 here and 1 in ScienceRefreshItem, and both read the same
		// buildList.
		scienceItem.Init(buildInfos[listIndex], 0);
	}

	private void ScienceRefreshItem(GameObject go, int wrapIndex, int realIndex)
	{
		List<ShiliScienceInfo> buildInfos = ALDAREX.GameDataMgr.shiLiData.buildList;
		ScienceItem scienceItem = this.scienceDic[go];
		int listIndex = Mathf.Abs(realIndex * 3) + wrapIndex % 3;
		if (listIndex >= buildInfos.Count)
		{
			go.SetActive(false);
			return;
		}
		if (!go.activeSelf)
		{
			go.SetActive(true);
		}
		scienceItem.Init(buildInfos[listIndex], 1);
	}

	private void UpdateChengYuan(ZEvent go = null)
	{
		// Sorts the member list before the rows are reset, so the rows show the sorted order.
		ALDAREX.GameDataMgr.shiLiData.chengYuanPaiXu();
		this.view.shiLiName_txt.text = ALDAREX.GameDataMgr.shiLiData.unionName;
		this.view.chengYuan_txt.text = string.Concat(new object[]
		{
			ALDAREX.GameDataMgr.shiLiData.unionNum,
			"/",
			CfgMgr.Instance.GetUnionUpgradeCfg((int)ALDAREX.GameDataMgr.shiLiData.unionLv).maxMember
		});
		this.view.dengJi_txt.text = string.Concat((int)ALDAREX.GameDataMgr.shiLiData.unionLv);
		this.view.paiMing_txt.text = string.Concat(ALDAREX.GameDataMgr.shiLiData.unionRank);
		// Multiplying by 1f makes the division floating point; 300 experience out of 1000 gives a
		// fill of 0.3.
		this.view.Sprite_py_hp_sp.fillAmount = 1f * ALDAREX.GameDataMgr.shiLiData.unionExp / CfgMgr.Instance.GetUnionUpgradeCfg((int)ALDAREX.GameDataMgr.shiLiData.unionLv).nextExp;
		this.view.Label_pyLifeValue_txt.text = string.Concat(new object[]
		{
			ALDAREX.GameDataMgr.shiLiData.unionExp,
			"/",
			CfgMgr.Instance.GetUnionUpgradeCfg((int)ALDAREX.GameDataMgr.shiLiData.unionLv).nextExp
		});
		this.view.qiZhi_sp.spriteName = ALDAREX.GameDataMgr.shiLiData.banner;
		this.view.totalScienceNum_txt.text = ALDAREX.GameDataMgr.shiLiData.scienceContributeValue.ToString();
		this.view.totalBuildNum_txt.text = ALDAREX.GameDataMgr.shiLiData.unionContributeValue.ToString();
		// The member count may have changed since OnInit, so minIndex is recomputed before the
		// rows are reset.
		this.view.chengYuan_Eq.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.shiLiData.chenYuanXinXiList.Count) - 1);
		this.view.chengYuan_Eq.ResetAllItemAndResetPositions();
		this.view.chengYuan_sv.ResetPosition();
		// A positive findPositionIndex scrolls once to that member, passing the pool size 5, and
		// is then reset to -1 so later refreshes keep the top position.
		if (ALDAREX.GameDataMgr.shiLiData.findPositionIndex > 0)
		{
			this.view.chengYuan_Eq.TopByIndex(ALDAREX.GameDataMgr.shiLiData.findPositionIndex, ALDAREX.GameDataMgr.shiLiData.chenYuanXinXiList.Count, 5, this.view.Panel_equip_pn);
			ALDAREX.GameDataMgr.shiLiData.findPositionIndex = -1;
		}
		this.view.Bt_tuiChu_sp.gameObject.SetActive(true);
		// When myZhiWei is 1 or 2, the manage button shows, with exit texts 60059 and 60058. When
		// it is 3, the exit button stays but manage is hidden. Any other value hides the exit
		// button.
		if (ALDAREX.GameDataMgr.shiLiData.myZhiWei == 1u)
		{
			this.view.Bt_tuiChu_txt.text = JSUtil.FormatUIString(60059, new object[0]);
			this.view.Bt_guanLi_sp.gameObject.SetActive(true);
		}
		else if (ALDAREX.GameDataMgr.shiLiData.myZhiWei == 2u)
		{
			this.view.Bt_tuiChu_txt.text = JSUtil.FormatUIString(60058, new object[0]);
			this.view.Bt_guanLi_sp.gameObject.SetActive(true);
		}
		else if (ALDAREX.GameDataMgr.shiLiData.myZhiWei == 3u)
		{
			this.view.Bt_tuiChu_txt.text = JSUtil.FormatUIString(60058, new object[0]);
			this.view.Bt_guanLi_sp.gameObject.SetActive(false);
		}
		else
		{
			this.view.Bt_tuiChu_sp.gameObject.SetActive(false);
		}
		// Repositions the tab button grid, whose children may have just been shown or hidden.
		this.view.yeQie_grd.repositionNow = true;
	}

	public void UpdateXinXi(ZEvent go = null)
	{
		this.view.qqQun_txt.text = ALDAREX.GameDataMgr.shiLiData.qqQun;
	}

	private void UpdateShiJian(ZEvent go = null)
	{
		this.view.dongTai_txt.text = "";
		string newsText = "";
		// Builds one line per event from the event's configured format, filled with the role name
		// and the formatted event time.
		foreach (Response12251.EventInfo current in ALDAREX.GameDataMgr.shiLiData.shiJieLieBiao)
		{
			string eventStr = CfgMgr.Instance.GetUnionEventCfg((int)current.eventType).eventStr;
			newsText = newsText + JSUtil.FormatUIString(eventStr, new object[]
			{
				current.mainRoleName,
				JSUtil.FormatTimeYYMMDD(current.eventTime)
			}) + "\n";
		}
		this.view.dongTai_txt.text = newsText;
		// The collider is resized to match the new text size, and then the news scroll view
		// returns to its start.
		this.view.dongTai_txt.gameObject.GetComponent<BoxCollider>().size = this.view.dongTai_txt.localSize;
		this.view.gongGao_pn.GetComponent<UIScrollView>().ResetPosition();
	}

	private void UpdateDongTai(ZEvent go = null)
	{
		// Redraws the applicant list after its data event, with minIndex recomputed for the new
		// count.
		this.view.shengQing_Eq.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.shiLiData.shengQingLieBiao.Count) - 1);
		this.view.shengQing_Eq.ResetAllItemAndResetPositions();
		this.view.shengQing_sv.ResetPosition();
	}

	private void UpdateBuild(ZEvent go = null)
	{
		// Updates the contribution total, then recomputes minIndex from buildList and resets the
		// wrap and scroll positions; UpdateScience does the same for its tab.
		this.view.totalBuildNum_txt.text = ALDAREX.GameDataMgr.shiLiData.unionContributeValue.ToString();
		this.view.Build_Eq.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.shiLiData.buildList.Count) - 1);
		this.view.Build_Eq.ResetAllItemAndResetPositions();
		this.view.Build_sv.ResetPosition();
	}

	public void UpdateScience(ZEvent go = null)
	{
		this.view.totalScienceNum_txt.text = ALDAREX.GameDataMgr.shiLiData.scienceContributeValue.ToString();
		this.view.Science_Eq.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.shiLiData.buildList.Count) - 1);
		this.view.Science_Eq.ResetAllItemAndResetPositions();
		this.view.Science_sv.ResetPosition();
	}

	private void OnHelpClick(GameObject go)
	{
		// Opens the help screen with a title and a body looked up by string ID.
		ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(60124, new object[0]), JSUtil.FormatUIString(300055, new object[0]));
	}
}
