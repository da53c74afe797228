/*
 * Main peak-trial screen. OnInit sorts the shared layer list by descending index, loads seven
 * pooled items into a wrap content, then asks the server for face data; later opens ask again once
 * loading is done. Each EV_FACE_UPDATE runs SetView, which derives each layer's state from
 * curLayerID, scrolls to the current layer, fills the texts, shows four monster models and opens a
 * pending reward panel. Models are cached in modelObjs by name and reparented among four slots,
 * and ClearSlot removes any other model from a slot.
 */
using System.Collections.Generic;
using CEvent;
using UI;
using UnityEngine;
using ZMG;

public class PeakTrialFaceMdt : MediatorBase<PeakTrialFaceView>
{
	private Dictionary<GameObject, PeakTrialItem> fightingItemDic = new Dictionary<GameObject, PeakTrialItem>();
	/// <summary>
	/// Holds the same list as data.PTMainViewUnitList, so the sort and the state writes change the
	/// shared data.
	/// </summary>
	public List<PTMainViewUnit> fightingViewItemList = new List<PTMainViewUnit>();
	/// <summary>
	/// Loads still in progress; OnDestroy calls ClearOnLoad on each one.
	/// </summary>
	List<Ixlarel.Asset.ABLoadOperation.AssetOperation> assetOperationList = new List<Ixlarel.Asset.ABLoadOperation.AssetOperation>();
	
	PeakTrialData data;
	
	PTMainViewUnit currentItemData;

	private GameObject m_ModelObj;
	
	/// <summary>
	/// Loaded models, each named after its model, so CreateModel can reuse them by name.
	/// </summary>
	private List<GameObject> modelObjs = new List<GameObject> ();
	
	/// <summary>
	/// Scale, rotation and local position applied to every model.
	/// </summary>
	private float size=300; 
	private Vector3 rotation = new Vector3 (0, 180, 0);
	private Vector3 pos = new Vector3 (0, -232, 0);
	
	public override PanelVO uiData
	{		
		get
		{
			return PanelData.GetPanelVO (PanelID.PeakTrialFace);
		}
	}
	
	public override int needPanelNum
	{		
		get
		{
			return 2;
		}
	}
	
	public override void OnInit()
	{
		//NationalMap_go原始的位置
		JSUtil.SetAnchor(view.NationalMap_go.GetComponent<UIWidget>(), 540, -540, -2, 2, go, 2);
		
		data = ALDAREX.GameDataMgr.peakTrialData;
		// Rebuilds the peak-trial data first when it is flagged as cleared.
		if(data.isClearData)
			data.InitData();
		fightingViewItemList = data.PTMainViewUnitList;
		// Sorts by index, highest first: index 5 comes before index 3.
		fightingViewItemList.Sort((data1, data2) =>
		                          {
			if (data1.index > data2.index)
				return -1;
			else if (data1.index < data2.index)
				return 1;
			return 0;
		});
		
		Ixlarel.Asset.AssetMgr.LoadAssetAsync("UI/PeakTrialUI/PeakTrialItem.prefab", (ao) =>
		                                      {
			// Clears any earlier items before the seven new ones are added.
			ItemBase.ClearItemBase(fightingItemDic);
			GameObject prefab = (GameObject)(ao.GetAsset());
			for (int i = 0; i < 7; i++)
			{
				GameObject item = NGUITools.AddChild(view.Grid_Others_go, prefab.gameObject);
				PeakTrialItem fightingItem = new PeakTrialItem();
                fightingItem.OnAwake(item);
				fightingItemDic.Add(item, fightingItem);
			}
			// One item per row; maxIndex 0 with a negative minIndex set later makes rows run
			// downward.
			view.wrapContent.LieShu = 1.0f;
			view.wrapContent.onInitializeItem = RefreshData;
			view.wrapContent.maxIndex = 0;
			view.wrapContent.enabled = true;
			view.wrapContent.cullContent = false;
			view.wrapContent.OnStart();

            isLoadOk = true;
			// The request is sent only once items exist; OnOpen repeats it only when isLoadOk is
			// true.
			MsgPeakTrial.Instance.ReqPeakTrialFace();
		});
		
		UIEventListener.Get(view.top_sp.gameObject).onClick = OnClickTopBtn;
		UIEventListener.Get(view.Read_sp.gameObject).onClick = OnClickReadyBtn;
		UIEventListener.Get(view.Button_help_go).onClick = OnClickHelpBtn;
	}

    bool isLoadOk = false;
	
	public override void OnDestroy()
	{
		if (modelObjs != null)
		{
			// Clear only empties the list; the model objects themselves are not destroyed here.
			modelObjs.Clear();
		}
		base.OnDestroy ();
	
		ItemBase.ClearItemBase(fightingItemDic);
		for (int i = 0; i < assetOperationList.Count; i++)
		{
			if (assetOperationList[i] != null)
				assetOperationList[i].ClearOnLoad();
		}
		assetOperationList.Clear();
		
		data = null;	
		currentItemData = null;

        isLoadOk = false;
	}

	public override void OnOpen()
	{
		ZEventCenter.AddEventListener ("EV_FACE_UPDATE", UpdatePeakTrialInfo);		
		data = ALDAREX.GameDataMgr.peakTrialData;
		view.list_pn.depth = view.depth +1;

        if (isLoadOk)
		    MsgPeakTrial.Instance.ReqPeakTrialFace();
	}
	
	public override void OnClose()
	{
		ZEventCenter.RemoveEventListener ("EV_FACE_UPDATE", UpdatePeakTrialInfo);
		// Resets the request flag so the next open can request again.
		ALDAREX.GameDataMgr.peakTrialData.IsReq16471=false;
	}

    void UpdatePeakTrialInfo(ZEvent ev)
    {
        SetView();
    }
	
	private void SetView()
	{
		//根据服务器返回刷新数据源

		GetFightListData();	
		// One item per row, so minIndex is minus the count plus one: 10 layers give -9.
		view.wrapContent.minIndex =-(Mathf.CeilToInt(fightingViewItemList.Count) - 1);
		view.wrapContent.ResetAllItem(false);
		view.scrollView.ResetPosition();
		
		//当前战斗层的index值
		int index=fightingViewItemList.IndexOf(currentItemData)+1;
		
		// The index is the current layer's list position plus one; when currentItemData is null,
		// IndexOf returns -1 and the index is 0.
		if (view.wrapContent.enabled)
		{
			view.wrapContent.WrapChildPosWithRealIndex(index,view.scrollView);
		}
		
		// currentItemData is set only when some layer matches curLayerID and otherwise keeps its
		// earlier value.
		if (currentItemData != null)
		{
			view.title_txt.text = currentItemData.name;
			// Remaining challenges out of the daily maximum: 2 used of 5 shows 3 and 5.
			view.surplus_txt.text = JSUtil.FormatUIString(600102, (data.peakTrialInfo.todayMaxTimes - data.peakTrialInfo.todayChallengeTimes), data.peakTrialInfo.todayMaxTimes);
			view.des_txt.text = currentItemData.chapterCfg.chapter_des;
		}		
		ShowModel ();
		OnOpenGetAward ();		
	}
	
	//根据服务器返回数据源获取竞技之巅的按阶段状态
	private void GetFightListData()
	{		
		// A layer whose id is below curLayerID is cleared (1), an equal id is being challenged (2)
		// and becomes current, and a higher id is unplayed (0).
		for(int i=0;i< fightingViewItemList.Count; i++)
		{		
			//已通关的（积分）
			if(data.peakTrialInfo.curLayerID > fightingViewItemList[i].chapterCfg.id)
			{
				fightingViewItemList[i].state=1;				
			}
			else if(data.peakTrialInfo.curLayerID == fightingViewItemList[i].chapterCfg.id)
			{				
				//被挑战的
				fightingViewItemList[i].state=2;
				currentItemData = fightingViewItemList[i];
			}
			else
			{				
				//未打的
				fightingViewItemList[i].state=0;
			}			
			
			//通关所有的显示状态为通关阶段
			if(data.peakTrialInfo.curLayerNum == data.PTMainViewUnitList.Count && data.customInfo[3].state == 1)
			{
				// When every layer is done and customInfo[3].state is 1, all layers show as
				// cleared, overriding state 2.
				fightingViewItemList[i].state=1;
			}					
		}
	}
	
	private void RefreshData(GameObject go, int wrapIndex, int realIndex)
	{
		PeakTrialItem fightingItem=fightingItemDic[go];
		// realIndex is 0 or negative, so its absolute value is the list position. Items past the
		// end keep their old data.
		int index = Mathf.Abs(realIndex);
		if(index<fightingViewItemList.Count )
		{
			fightingItem.SetData(fightingViewItemList[index]);
		}
		
	}
	
	//开始领奖励，弹出界面
	private void OnOpenGetAward()
	{
		if (data.isHaveAward)
		{
			// The flag is cleared before opening, so the reward panel opens once per award.
			data.isHaveAward=false;
			ALDAREX.FaceCenter.OpenRewardsFace();
		}
	}
	//开始准备
	private void OnClickReadyBtn(GameObject obj)
	{		
		// Only opens the ready panel when MaxBattleLayer allows it; otherwise shows warning text
		// 600203.
		if (data.MaxBattleLayer())
		{
			ALDAREX.FaceCenter.OpenPeakTrialReadyFace();	
		}
		else
		{
			ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.WARNING, 0, JSUtil.FormatUIString(600203));
		}  
	}
	
	/// <summary>
	/// 积分奖励界面
	/// </summary>
	/// <param name="go">Go.</param>
	public void OnClickTopBtn (GameObject go)
	{
		ALDAREX.FaceCenter.OpenTopInfoFace (701);
	}

    void OnClickHelpBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace( JSUtil.FormatUIString( 600523 ), JSUtil.FormatUIString( 600118 ));
    }
	
	private void ShowModel()
	{
		// When more than four models are cached, the one at position 4 is destroyed. Only one is
		// removed per call.
		if (modelObjs != null && modelObjs.Count > 4)
		{
			UnityEngine.Object.Destroy(modelObjs[4]);
			modelObjs.RemoveAt(4);
		}
		
		
		List<JSCDFSLCheckpointCfg> layerlist = data.GetLayerAllIDData ((int)data.peakTrialInfo.curLayerNum);
		// Reads config entries 0 through 3, one monster per model slot.
		if (layerlist.Count > 0)
		{
			CreateModel (CfgMgr.Instance.GetMonstersCfg (layerlist [0].monster1).icon, size, rotation, pos, view.model1_go, false);
			CreateModel (CfgMgr.Instance.GetMonstersCfg (layerlist [1].monster1).icon, size, rotation, pos, view.model2_go, false);
			CreateModel (CfgMgr.Instance.GetMonstersCfg (layerlist [2].monster1).icon, size, rotation, pos, view.model3_go, false);
			CreateModel (CfgMgr.Instance.GetMonstersCfg (layerlist [3].monster1).icon, size, rotation, pos, view.model4_go, false);
		}
	}
	
	
	private void CreateModel(string modelName, float size, Vector3 rotation, Vector3 pos, GameObject parentObj, bool isLock = false)
	{
		
		// A cached model with the same name is moved into this slot and reset, with no reload.
		// Other models in the slot are removed.
		for (int i = 0; i < modelObjs.Count; ++i)
		{
			if (modelObjs[i].name == modelName)
			{
				modelObjs[i].transform.parent = parentObj.transform;
				modelObjs[i].transform.localPosition = pos;
				modelObjs[i].transform.localScale = new Vector3(size, size, size);
				modelObjs[i].transform.rotation = Quaternion.Euler(rotation);
				JSUtil.ChangeShader(modelObjs[i], new Color(0.5882353f, 0.5882353f, 0.5882353f, 1f), isLock, "Custom/HanGuoJueSe", "FenneRoShader/Characters/CharactersTemplateWithNormal");
				ClearSlot(parentObj, modelObjs[i]);
				return;
			}
		}
		
		// Otherwise the model loads asynchronously. When it arrives, the slot is emptied, the
		// model is instantiated and set up, and it is added to the cache.
		Ixlarel.Asset.ABLoadOperation.AssetOperation ao = Ixlarel.Asset.AssetMgr.LoadAssetAsync("CombatUnit/" + modelName + ".prefab",(ao1) =>
		                                                                                    {
			ClearSlot(parentObj, null);
			GameObject model = GameObject_Instantiate.Instantiate((GameObject)(ao1.GetAsset()));
			Transform[] trs = model.GetComponentsInChildren<Transform>();
			foreach (Transform tr in trs)
			{
				// Every child is moved to the UI layer so the UI camera renders it.
				tr.gameObject.layer = LayerMask.NameToLayer("UI");
			}
			model.transform.parent = parentObj.transform;
			model.name = modelName;
			model.transform.localScale = new Vector3(size, size, size);
			model.transform.localPosition = pos;
			model.transform.rotation = Quaternion.Euler(rotation);
			JSUtil.ChangeShader(model, new Color(0.5882353f, 0.5882353f, 0.5882353f, 1f), isLock, "Custom/HanGuoJueSe", "FenneRoShader/Characters/CharactersTemplateWithNormal");
			ParticleSystem [] parts = model.GetComponentsInChildren<ParticleSystem>();
			foreach (ParticleSystem particle in parts)
			{
				// Particle objects are switched off so the model shows without effects.
				particle.gameObject.SetActive(false);
			}
			modelObjs.Add(model);
		});
		
		assetOperationList.Add (ao);
	}

	private void ClearSlot(GameObject parentObj, GameObject keep)
	{
		// Walks backward so RemoveAt does not skip entries. keep is spared, and a null keep
		// removes every model in the slot.
		for (int i = modelObjs.Count - 1; i >= 0; --i)
		{
			if (modelObjs[i] != keep && modelObjs[i].transform.parent == parentObj.transform)
			{
				UnityEngine.Object.Destroy(modelObjs[i]);
				modelObjs.RemoveAt(i);
			}
		}
	}	
}
