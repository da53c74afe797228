/*
 * Drives the panel where one hero star training node is refined by feeding it hero chip props. On
 * open it collects the owned chip props of the matching quality into propList and shows them in
 * propItemList, one view per entry at the same index. Clicking a chip or the fill button only
 * stages usage locally, tracked by HSTProp.num against cacheNum and by curAddChipNum. The refine
 * button sends all staged props in one request and waits for the EV_HEROSTAR_ARTIFICE reply, with
 * isUpgradeShowEnd blocking further fills and requests until UpdatePanel runs again. SetData must
 * be called before opening, since OnOpen and UpdatePanel read hstUnit.
 */
using UnityEngine;
using System.Collections.Generic;
using ZMG;
using CEvent;

public class HeroStarArtificeFaceMdt : UI.MediatorBase<HeroStarArtificeUIPanel>
{
	private TexturesStaticLoad texMap;

	public override PanelVO uiData
	{
		get{ return PanelData.GetPanelVO (PanelID.HeroStarArtificeFace); }
	}

	public override int needPanelNum
	{
		get{ return 2; }
	}

	/// <summary>
	/// One chip prop's count, with staging. cacheNum holds the owned count last read from prop
	/// data, and num is what is left after staged use. costNum is the staged amount: for example,
	/// owning 5 and staging 3 gives num 2 and costNum 3.
	/// </summary>
	private class HSTProp
	{
		public uint id { get; protected set; }
		public uint num{ get; protected set; }
		public uint cacheNum{ get; protected set; }

		public uint costNum
		{
			get{ return cacheNum - num; }
		}

		public HSTProp(uint id,uint num)
		{
			this.id = id;
			this.num = num;
			this.cacheNum = num;
		}

		/// <summary>
		/// Overwrites both counts, so any staging on this prop is dropped.
		/// </summary>
		public void UpdateNum(uint num)
		{
			this.num = num;
			this.cacheNum = num;
		}

		public void UsingProp(uint num)
		{
			this.num -= num;
		}

		/// <summary>
		/// Undoes all staging by putting num back to the owned count.
		/// </summary>
		public void Reste()
		{
			this.num = this.cacheNum;
		}
	}

	#region Prop
	/// <summary>
	/// Clickable icon for one HSTProp; a click is broadcast as an ADD_PROP event and handled by the
	/// mediator's AddProp.
	/// </summary>
	private class HSTPropItem:UI.ItemBase
	{
		public const string ADD_PROP = "ADD_PROP";
		private InstanceIconItem icon;
		private HSTProp data;
		public override void OnAwake (GameObject viewGO)
		{
			base.OnAwake (viewGO);
			mTransform.gameObject.SetActive (true);
			icon = new InstanceIconItem (mTransform,IconType.Icon_goods);
			UIEventListener.Get (mTransform.gameObject).onClick = OnClickAddPropBtn;
		}

		public void UpdateView(HSTProp hstProp)
		{
			data = hstProp;
			// A new icon is requested only when none exists yet or the previous load has finished.
			// The callback shows the remaining count and greys the icon once nothing is left to
			// stage.
			if(icon.GoodsIcon == null || !icon.IsIconLoading)
				icon.SetIconType (data.id,(UI_Icon co)=>{
				(co as UI_Icon_goods).SetGoodNum(data.num);

				if(data.num > 0)
				{
					(co as UI_Icon_goods).SetNormalColor(true);
				}
				else
				{
					(co as UI_Icon_goods).SetGradColor(true);
				}
			});
		}

		public override void OnDestroy ()
		{
			GameObject.Destroy (mTransform.gameObject);
			base.OnDestroy ();
			if (icon != null) {
				icon.Clear ();
				icon = null;
			}
		}

		#region Evetn
		private void OnClickAddPropBtn(GameObject go)
		{
			// Props with nothing left to stage do not send the event, which keeps curAddChipNum
			// from growing past the items actually available.
			if (data.num <= 0)
				return;
			ZEvent ze = new ZEvent (ADD_PROP, data.id);
			ZEventCenter.DispatchEvent (ze);
		}
		#endregion
	}
	#endregion

	#region PropList
	private List<HSTProp> propList = new List<HSTProp> ();
	private List<HSTPropItem> propItemList = new List<HSTPropItem> ();
	#endregion

	#region Artifice
	/// <summary>
	/// One node on the refine map, placed from its config position and showing its description from
	/// the config attribute type.
	/// </summary>
	private class HSTArtificeItem : UI.ItemBase
	{
		private UISprite spriteArtifice;
		private UILabel labelDes;
		private GameObject objOpenedState;

		public bool isSelete;

		public override void OnAwake (GameObject viewGO)
		{
			base.OnAwake (viewGO);
			mTransform.gameObject.SetActive (true);

			spriteArtifice = mTransform.Find ("Sprite_artifice").GetComponent<UISprite> ();
			labelDes = mTransform.Find ("Label_des").GetComponent<UILabel>();
			objOpenedState = mTransform.Find ("Effect").gameObject;
		}

		public void UpdateView(HSTArtificeUnit data,bool isActive,bool isSlt)
		{
			isSelete = isSlt;
			// The y position is shifted down by 65 from the configured value.
			mTransform.localPosition = new Vector3 (data.cfg.uiPos_x,data.cfg.uiPos_y-65);
			// The effect object is toggled only when its state differs, so it does not restart
			// while it is already showing.
			if(isSlt != objOpenedState.activeSelf)
				objOpenedState.SetActive (isSlt);
			// Active nodes show their configured icon. Inactive nodes use one of two fixed
			// sprites, depending on whether this is the current node.
			if (isActive)
			{
				spriteArtifice.spriteName = data.cfg.uiIcon;
			}
			else
			{
				if (isSelete)
				{
					spriteArtifice.spriteName = "5xingqiu02";
				}
				else
				{
					spriteArtifice.spriteName = "5xingqiu03";
				}
			}
			spriteArtifice.MakePixelPerfect ();

			switch (data.cfg.attType) { // 属性类型 1:英雄属性 2:英雄全部 3:英雄星级加成

			default:
				return;
			case  1:
				labelDes.text = JSUtil.FormatUIString (4844,JSUtil.GetAttributeName(data.cfg.attKey),data.cfg.attValue);
				break;
			case  2:
				labelDes.text = JSUtil.FormatUIString (4845,JSUtil.GetPercentValue(data.cfg.attValue,100,2));
				break;
			case  3:
				labelDes.text = JSUtil.FormatUIString (4846,JSUtil.GetPercentValue(data.cfg.attValue,100,2));
				break;
			}
		}

		public override void OnDestroy ()
		{
			GameObject.Destroy (mTransform.gameObject);
			base.OnDestroy ();
			spriteArtifice = null;
			labelDes = null;
			objOpenedState = null;
		}
	}
	#endregion

	#region Line
	/// <summary>
	/// Connector sprite drawn between two neighbouring nodes on the map.
	/// </summary>
	private class HSTLineItem : UI.ItemBase
	{
		private UISprite spriteLine;

		public override void OnAwake (GameObject viewGO)
		{
			base.OnAwake (viewGO);
			mTransform.gameObject.SetActive (true);

			spriteLine = mTransform.Find ("Sprite_line").GetComponent<UISprite> ();
		}

		public void UpdateView(Transform ownPos,Transform targePos,string name,bool isActive)
		{
			if (isActive)
			{
				spriteLine.spriteName = name;
			}
			else
			{
				spriteLine.spriteName = "line-1";
			}

			Vector3 p1 = ownPos.localPosition;
			Vector3 p2 = targePos.localPosition;

			// The width is the distance between the nodes rounded down: nodes at (0,0) and (30,40)
			// give a width of 50, and the height is fixed at 60.
			spriteLine.SetDimensions (Mathf.FloorToInt (Vector3.Distance (p1, p2)), 60);
			spriteLine.MakePixelPerfect ();
			// The line is anchored at the first node and turned so its up axis points toward the
			// second node.
			mTransform.localPosition = p1;
			mTransform.up = (p2 - p1).normalized;
		}
		public override void OnDestroy ()
		{
			GameObject.Destroy (mTransform.gameObject);
			base.OnDestroy ();
			spriteLine = null;
		}
	}
	#endregion

	private List<HSTArtificeItem> artificeItemList = new List<HSTArtificeItem> ();
	private List<HSTLineItem> lineList = new List<HSTLineItem> ();

	private HeroStarTrainUnit hstUnit;
	private HSTLevelUnit levelUt;
	private HSTArtificeUnit artificeUt;

	/// <summary>
	/// Number of chips staged on top of hstUnit.artificeChipNum and not yet sent to the server.
	/// </summary>
	private int curAddChipNum = 0;

	/// <summary>
	/// Set to false while a refine request is pending and back to true at the end of UpdatePanel.
	/// While it is false, the fill and refine buttons do nothing.
	/// </summary>
	private bool isUpgradeShowEnd = true;

	public void SetData(HeroStarTrainUnit data)
	{
		this.hstUnit = data;
	}

	public override void OnInit ()
	{
		JSUtil.SetAnchor (view.mTransform.Find ("Texture").GetComponent<UIWidget> (),540,-540,-2,2, go,(int)UIWidget.Pivot.TopRight);
		UIEventListener.Get (view.Button_close_go).onClick = OnClickCloseBtn;
		UIEventListener ul =UIEventListener.Get (view.Button_reste_go);
		ul.onClick = OnClickRestBtn;
		UIEventListener.Get (view.Button_add_go).onClick = OnClickOnceAddBtn;
		UIEventListener.Get (view.Button_artifice_go).onClick = OnClickArtificeBtn;
		UIEventListener.Get (view.Button_getHeors_go).onClick = OnClickGetHerosBtn;
	}

	private uint delayUpdateId;

	public override void OnOpen ()
	{
		// Keeps the scrolling prop list drawn above the panel's own content.
		view.Panel_propList_pn.depth = view.panel.depth + 1;
		ZEventCenter.AddEventListener ("USING_PROP", ResHeroChip);
		ZEventCenter.AddEventListener ("ADD_PROP", AddProp);
		isUpgradeShowEnd = true;
		// Collects the next piece prop of every hero whose IntelligenceTip equals the node's chip
		// quality, and keeps only props with a count above zero.
		List<HeroUnit> heroList = ALDAREX.GameDataMgr.heroData.GetHeroList (0,true, false);
		for (int i = 0; i < heroList.Count; i++)
		{
			if (heroList [i].IntelligenceTip == hstUnit.cfg.chipQuatily)
			{
				PropUnit prop = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg ((uint)heroList [i].NextPiece);
				if (prop.num > 0)
					propList.Add(new HSTProp(prop.id,prop.num));
			}
		}
		// Creates the item views for the props just gathered before the rest of the panel is
		// drawn.
		ResHeroChip (null);
		UpdatePanel ();
		view.Panel_propList_pn.transform.GetComponent<UIScrollView> ().ResetPosition ();
	}

	public override void OnClose ()
	{
		ZEventCenter.RemoveEventListener ("ADD_PROP", AddProp);
		ZEventCenter.RemoveEventListener ("EV_HEROSTAR_ARTIFICE", ResArtificeUpgrade);
		ZEventCenter.RemoveEventListener ("USING_PROP", ResHeroChip);
		curAddChipNum = 0;
		propList.Clear ();
		UI.ItemBase.ClearItemBase (artificeItemList);
		UI.ItemBase.ClearItemBase (lineList);
		// Cancels a pending one-second HeroStarStep, so it cannot run after the panel closes.
		BehaviourUtil.StopCoroutine (delayUpdateId);
	}
		
	public override void OnDestroy ()
	{
		texMap = null;
		base.OnDestroy ();
		// propItemList survives OnClose for reuse and is destroyed only here.
		UI.ItemBase.ClearItemBase (propItemList);
		UI.ItemBase.ClearItemBase (artificeItemList);
		UI.ItemBase.ClearItemBase (lineList);
	}

	#region Event
	/// <summary>
	/// Handles the reply to a refine request. The listener removes itself, so each request gets
	/// exactly one handling. ev.arg1 marks success, and ev.arg picks the path that rebuilds the
	/// node map after one second.
	/// </summary>
	private void ResArtificeUpgrade(ZEvent ev)
	{
		ZEventCenter.RemoveEventListener ("EV_HEROSTAR_ARTIFICE", ResArtificeUpgrade);
		for (int i = 0; i < artificeItemList.Count; i++)
		{
			// On success, the open effect plays at the node that was selected when the request was
			// sent.
			if (artificeItemList[i].isSelete && (bool)ev.arg1)
			{
				view.ui_jiangxinglianhua_kaiqi_ps.transform.localPosition = artificeItemList[i].mTransform.localPosition;
				view.ui_jiangxinglianhua_kaiqi_ps.Play ();
				break;
			}
		}
		curAddChipNum = 0;
		if ((bool)ev.arg1) // 强化成功
		{
			if ((bool)ev.arg)
			{
				// isUpgradeShowEnd stays false during this delay, so input stays blocked until
				// HeroStarStep redraws the panel.
				delayUpdateId = BehaviourUtil.DelayCall (1f, HeroStarStep);
				ZMG.FloatTextMgr.FloatText ((FLOAT_TEXT_ID)TextID.TEXT_HERO_ARTIFICE_COMPLETE_TIP);
			}
			else
			{
				ZMG.FloatTextMgr.FloatText ((FLOAT_TEXT_ID)TextID.TEXT_HERO_ARTIFICE_SUCCESS_TIP);
				UpdatePanel ();
			}
		}
		else
		{
			// On failure, staged chips are returned to their props before the panel redraws.
			OnClickRestBtn (null);
			UpdatePanel ();
		}
	}

	/// <summary>
	/// Rereads owned counts from prop data. The walk runs backward so RemoveAt does not skip
	/// entries, and UpdateNum drops any staging. Surplus views are then destroyed from the end, and
	/// missing ones are cloned from the template, so propItemList[i] always shows propList[i].
	/// </summary>
	private void ResHeroChip(ZEvent ev)
	{
		for (int i = propList.Count - 1; i >= 0; i--)
		{
			uint ownedCount = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg (propList [i].id).num;
			if(ownedCount <= 0)
			{
				propList.RemoveAt (i);
			}
			else
			{
				propList [i].UpdateNum(ownedCount);
			}
		}
		for (int i = propItemList.Count - 1; i >= propList.Count; i--)
		{
			propItemList[i].OnDestroy ();
			propItemList.RemoveAt (i);
		}
		for (int i = 0; i < propList.Count; i++)
		{
			if (i >= propItemList.Count)
			{
				GameObject newObj = NGUITools.AddChild (view.Grid_propList_grd.gameObject, view.Button_propItem_go);
				newObj.transform.localScale = view.Button_propItem_go.transform.localScale;
				HSTPropItem hstPropItem = new HSTPropItem ();
				hstPropItem.OnAwake (newObj);
				propItemList.Add (hstPropItem);
			}
			propItemList [i].UpdateView (propList [i]);
		}

		view.Grid_propList_grd.repositionNow = true;
		view.Button_reste_go.SetActive (propItemList.Count > 0);
		view.Label_noneChipTip_go.SetActive (propItemList.Count <= 0);
	}

	/// <summary>
	/// Clears the node and line views so UpdatePanel rebuilds them for the new step's node set.
	/// </summary>
	private void HeroStarStep()
	{
		UI.ItemBase.ClearItemBase (artificeItemList);
		UI.ItemBase.ClearItemBase (lineList);
		UpdatePanel ();
	}

	private void UpdatePanel()
	{
		levelUt = hstUnit.GetCurLevelUnit ();
		artificeUt = hstUnit.GetCurArtificeUnit ();

		Ixlarel.Asset.AssetMgr.LoadAssetAsync ("UI/HeroStarTrainUI/artificeTexture/artificeTexture.prefab",(Ixlarel.Asset.ABLoadOperation.AssetOperation ao)=>{
			texMap = (ao.GetAsset () as GameObject).GetComponent<TexturesStaticLoad> ();
			// Uses the levelUt value current when the asset finishes loading.
			view.Texture_bg_tex.mainTexture = texMap.GetTexture (levelUt.cfg.uiArtificeBg);
		});
		view.Label_heroStarName_txt.text = hstUnit.cfg.name;
		view.Label_lv_txt.text = JSUtil.FormatUIString (4803,artificeUt.cfg.jinjieLevel,artificeUt.cfg.level);
		bool isShow = hstUnit.heroStarLv >= artificeUt.cfg.starTrainLv;
		view.Label_openTerm_txt.text = isShow ? "" : JSUtil.FormatUIString (4822,artificeUt.cfg.starTrainLv);
		List<HSTAtt> attList = hstUnit.GetArtificeAttPlusList (true);
		string strLeft = "";
		string strRight = "";
		string strChenge = "";
		// Attributes alternate between two columns: with five entries, indices 0, 2 and 4 go left
		// and 1 and 3 go right.
		for (int i = 0; i < attList.Count; i++)
		{
			if (i % 2 == 0)
			{
				strLeft += JSUtil.FormatUIString (4830,JSUtil.GetAttributeName(attList [i].key),attList[i].value);
			}
			else
			{
				strRight += JSUtil.FormatUIString (4830,JSUtil.GetAttributeName(attList [i].key),attList[i].value);
			}
		}
		int attAdd = hstUnit.GetAllHeroPlusAtt (true);
		strChenge = attAdd == 0 ? "" : JSUtil.FormatUIString (4842, JSUtil.GetPercentValue (attAdd, 100, 2));
		view.Label_attDes1_txt.text = strLeft;
		view.Label_attDes2_txt.text = strRight;
		view.Label_attDes3_txt.text = strChenge;
		view.Label_artificeChipTip_txt.text = JSUtil.FormatUIString (4827, hstUnit.cfg.chipQuatilyStrCor);
		// The label is shown only for ids of 6 and up, with different fixed text and colour for 6
		// and for higher ids.
		view.Label_artificeChipTip01_txt.gameObject.SetActive (hstUnit.id >= 6);
		if (hstUnit.id < 6)
			view.Label_artificeChipTip01_txt.text = "";
		else if (hstUnit.id == 6)
		{
			view.Label_artificeChipTip01_txt.text = "SSS";
			JSUtil.SetNameStr (view.Label_artificeChipTip01_txt, "SSS", PROP_QUATILY.RED);
		}
		else
		{
			view.Label_artificeChipTip01_txt.text = "EX";
			JSUtil.SetNameStr (view.Label_artificeChipTip01_txt, "EX", PROP_QUATILY.LIGHT);
		}

		RefreshChipNum ();

		List<HSTArtificeUnit> artificeList = hstUnit.GetCurArtificeList ();
		// Node views are reused by index and created only when the list is too short.
		for (int i = 0; i < artificeList.Count; i++)
		{
			if (i >= artificeItemList.Count)
			{
				GameObject go = NGUITools.AddChild (view.Texture_bg_tex.gameObject, view.Obj_artificeItem_go);
				HSTArtificeItem itm = new HSTArtificeItem ();
				itm.OnAwake (go);
				artificeItemList.Add (itm);
			}

			bool isActive = false;
			bool isSelete = false;
			// Once the node set is finished, every node shows as active. Otherwise nodes below the
			// current refine level are active, and the one equal to it is selected.
			if (hstUnit.IsArtificeFinish (artificeList [i].id))
			{
				isActive = true;
				isSelete = false;
			}
			else
			{
				isActive = artificeList [i].cfg.level < hstUnit.artificeLv;
				isSelete = artificeList [i].cfg.level == hstUnit.artificeLv;
			}

			artificeItemList [i].UpdateView (artificeList [i], isActive,isSelete);
		}
		// There is one line between each pair of consecutive nodes, and it shows as lit when the
		// earlier node's level is below the current refine level.
		for (int i = 0; i < artificeItemList.Count - 1; i++)
		{
			if (i >= lineList.Count)
			{
				GameObject go = NGUITools.AddChild (view.Texture_bg_tex.gameObject, view.Obj_lineItem_go);
				HSTLineItem itm = new HSTLineItem ();
				itm.OnAwake (go);
				lineList.Add (itm);
			}
			bool isActive = artificeList [i].cfg.level < hstUnit.artificeLv;
			lineList [i].UpdateView (artificeItemList [i].mTransform, artificeItemList [i + 1].mTransform, levelUt.cfg.uiLineName,isActive);
		}
		isUpgradeShowEnd = true;
	}

	private void AddProp(ZEvent ev)
	{
		// Remaining need = cost - (confirmed + staged). The math is unsigned, so if staged ever
		// passes the cost the value wraps rather than going negative. remainingNeed <= 0 therefore only
		// catches exactly zero.
		uint remainingNeed = (uint)artificeUt.cfg.upChipNum - (hstUnit.artificeChipNum + (uint)curAddChipNum);
		if (remainingNeed <= 0)
		{
			ZMG.FloatTextMgr.FloatText ((FLOAT_TEXT_ID)TextID.TEXT_BASE_MSG, JSUtil.FormatUIString(4821));
			return;
		}
		// Stages one unit of the clicked prop and refreshes only that prop's view.
		uint id = (uint)ev.arg;
		for (int i = 0; i < propList.Count; i++)
		{
			if (id == propList [i].id)
			{
				propList [i].UsingProp (1);
				propItemList [i].UpdateView (propList [i]);
				break;
			}
		}
		curAddChipNum++;
		RefreshChipNum ();
	}

	/// <summary>
	/// The text shows confirmed plus staged against the cost. The back bar shows confirmed chips
	/// only, and the front bar also counts staged ones: with 3 confirmed, 4 staged and a cost of
	/// 10, the label reads 7/10 and the bars read 0.3 and 0.7.
	/// </summary>
	private void RefreshChipNum()
	{
		if (hstUnit.IsArtificeFinish (artificeUt.id))
		{
			view.Label_chipNum_txt.text = "Max";
			view.Sprite_chipNum_sp.fillAmount = 1.0f;
			view.Sprite_chipNumEst_sp.fillAmount = 1.0f;
			SetBtnState (view.Button_artifice_go, false);
			SetBtnState (view.Button_add_go, false);
			SetBtnState (view.Button_reste_go, false);
			return;
		}
		view.Label_chipNum_txt.text = EString.EFormat ("{0}/{1}", hstUnit.artificeChipNum + (uint)curAddChipNum, artificeUt.cfg.upChipNum);
		view.Sprite_chipNum_sp.fillAmount = 1.0f * hstUnit.artificeChipNum / artificeUt.cfg.upChipNum;
		view.Sprite_chipNumEst_sp.fillAmount = 1.0f * (hstUnit.artificeChipNum + (uint)curAddChipNum) / artificeUt.cfg.upChipNum;
		// Refine is allowed when something is staged, or when confirmed chips alone already meet
		// the cost.
		SetBtnState (view.Button_artifice_go, curAddChipNum > 0 || (hstUnit.artificeChipNum >= artificeUt.cfg.upChipNum));
		SetBtnState (view.Button_add_go, true);
		SetBtnState (view.Button_reste_go, true);
	}

	private void OnClickCloseBtn(GameObject go)
	{
		ALDAREX.FaceCenter.CloseHeroStarArtificeFace ();
	}

	/// <summary>
	/// Undoes all local staging and redraws every prop view; nothing is sent to the server.
	/// </summary>
	private void OnClickRestBtn(GameObject go)
	{
		curAddChipNum = 0;
		for (int i = propList.Count - 1; i >= 0; i--)
		{
			propList [i].Reste ();
		}
		RefreshChipNum ();
		for (int i = 0; i < propList.Count; i++)
		{
			propItemList [i].UpdateView (propList [i]);
		}
	}

	/// <summary>
	/// Fills the remaining need greedily in list order. For example, a cost of 10 with 3 confirmed
	/// needs 7: with props holding 4 and 5, the first is used in full and 3 are taken from the
	/// second, so curAddChipNum grows by 7.
	/// </summary>
	private void OnClickOnceAddBtn(GameObject go)
	{
		if (!isUpgradeShowEnd)
			return;
		uint lastNum = (uint)artificeUt.cfg.upChipNum - (hstUnit.artificeChipNum + (uint)curAddChipNum);
		uint lastNumEx = lastNum;
		for (int i = 0; i < propList.Count; i++)
		{
			if (propList [i].num > 0)
			{
				if (propList [i].num > lastNum)
				{
					propList [i].UsingProp (lastNum);
					lastNum = 0;
					break;
				}
				else
				{
					lastNum -= propList [i].num;
					propList [i].UsingProp (propList [i].num);
				}
			}
		}
		curAddChipNum += (int)(lastNumEx - lastNum);
		RefreshChipNum ();
		for (int i = 0; i < propList.Count; i++)
		{
			propItemList [i].UpdateView (propList [i]);
		}
	}

	private void OnClickArtificeBtn(GameObject go)
	{
		if (!isUpgradeShowEnd)
			return;
		// Refining is refused while the star level is below the level this node requires.
		if (hstUnit.heroStarLv < artificeUt.cfg.starTrainLv)
		{
			ZMG.FloatTextMgr.FloatText ((FLOAT_TEXT_ID)TextID.TEXT_BASE_MSG, JSUtil.FormatUIString(4831));
			return;
		}
		// Registered per request; ResArtificeUpgrade removes it when the reply arrives.
		ZEventCenter.AddEventListener ("EV_HEROSTAR_ARTIFICE", ResArtificeUpgrade);
		List<Items> useList = new List<Items> ();
		// Only props with staged usage are sent, each with its staged amount.
		for (int i = 0; i < propList.Count; i++)
		{
			if (propList [i].costNum > 0)
			{
				useList.Add (new Items (propList [i].id,propList [i].costNum));
			}
		}
		MsgHeroStarTrain.Instance.ReqArtifice (hstUnit.id,useList,hstUnit.IsArtificeLast (artificeUt.id));
		isUpgradeShowEnd = false;
	}

	private void OnClickGetHerosBtn(GameObject go)
	{
		if (ALDAREX.GameDataMgr.functionData.IsOpenCard(true))
			ALDAREX.FaceCenter.OpenCardFace (CardFaceMdt.CardToggle.Card);
	}
	#endregion

	/// <summary>
	/// A disabled button is tinted with a zero red channel, and its collider is turned off so it
	/// ignores clicks.
	/// </summary>
	private void SetBtnState(GameObject go,bool isState)
	{
		go.GetComponent <UISprite> ().color = new Color (isState?1:0,1,1);
		go.GetComponent <BoxCollider> ().enabled = isState;
	}

}
