/*
 * Runs the cross-arena 5V5 entry panel, which shows the sign-up or fight button text and three
 * podium slots, each with an asynchronously loaded hero model and a name line. OnInit binds the
 * shared CrossArena5V5Data, creates three-slot arrays indexed by podium position and wires the
 * button clicks. OnOpen either sends a rank request or refreshes at once, then subscribes
 * UpdateFace to EV_CROSSARENA5V5_UPDATE. CreateModel keeps aoCache, heroModelObj and heroModelGo
 * in step per slot, and OnDestroy clears pending loads and destroys the models it instantiated.
 */
using UI;
using UnityEngine;
using Ixlarel.Asset;
using ZMG;
using CEvent;
using Debug = UnityEngine.Debug;
using static Ixlarel.Asset.ABLoadOperation;

public class CrossArena5V5EntryFaceMdt : MediatorBase<CrossArena5V5EntryFaceView>
{
	public override PanelVO uiData
	{
        get { return PanelData.GetPanelVO(PanelID.CrossArena5V5EntryFace); } 
    }

	private CrossArena5V5Data data;
	
	/// <summary>
	/// Pending load per podium slot; ClearOnLoad is called on it before the slot is reloaded and
	/// again in OnDestroy.
	/// </summary>
	private AssetOperation[] aoCache;
	/// <summary>
	/// Model instantiated per slot; its name is set to the hero's icon string so CreateModel can
	/// tell when the same model is already shown.
	/// </summary>
	private GameObject[] heroModelObj;
	/// <summary>
	/// Scene parents for the three slots, taken from the view in OnInit; models are attached under
	/// them.
	/// </summary>
	private GameObject[] heroModelGo;
	
	public override void OnClose()
	{
		ZEventCenter.RemoveEventListener("EV_CROSSARENA5V5_UPDATE", UpdateFace);
	}
	
	public override void OnOpen()
    {
		// A rank request is sent only on a first open (not a reopen) while canStart is 2 or 3; in
		// every other case the panel is drawn at once from the data already cached.
		if(openType!=OpenType.reopen && (data.canStart == 2 || data.canStart == 3))
		{
			MsgCrossArena5V5.Instance.ReqRankInfo(1, 3, 0, 2);
			// Stamps the request time so OnRankClick ignores clicks for 0.6 s after it.
			btnTime = Time.time;
		}
		else
		{
			UpdateFace(null);
		}
		
		ZEventCenter.AddEventListener("EV_CROSSARENA5V5_UPDATE", UpdateFace);
		if(data.isOpenMainFace)
		{
			// isOpenMainFace acts as a one-shot flag: it is cleared as soon as the delayed open of
			// the main 5V5 face is scheduled, so later opens skip this.
			BehaviourUtil.DelayCall(0.01f,delegate {
				ALDAREX.FaceCenter.OpenCrossArena5V5Face();
			});
			data.isOpenMainFace = false;
		}
    }
	
	public override void OnDestroy()
	{
		base.OnDestroy ();
		data = null;
		heroModelGo = null;
		
		// Pending loads are cleared before models are destroyed; both arrays are nulled slot by
		// slot.
		for(int i=0; i<aoCache.Length; i++)
		{
			if(aoCache[i] != null)
			{
				aoCache[i].ClearOnLoad();
				aoCache[i] = null;
			}
		}
		
		for(int i=0; i<heroModelObj.Length; i++)
		{
			if(heroModelObj[i] != null)
			{
				GameObject.Destroy(heroModelObj[i]);
				heroModelObj[i] = null;
			}
		}
	}
	
	public override void OnInit()
	{
		JSUtil.SetAnchor(view.bg_go.GetComponent<UIWidget>(), 540, -540, -2, 2, go, 2);
		JSUtil.AddUIAnchorByPixel(view.bg_left_go, UIAnchor.Side.Left, new Vector2(-1, -541), go, -1);
		JSUtil.AddUIAnchorByPixel(view.bg_right_go, UIAnchor.Side.Right, new Vector2(1, -541), go, -1);
		
		data = ALDAREX.GameDataMgr.crossArena5V5Data;
		data.InitData();
		// Size 3 matches the podium: index 0 first, 1 second, 2 third.
		aoCache = new AssetOperation[3];
		heroModelObj = new GameObject[3];
		heroModelGo = new GameObject[3];
		heroModelGo[0] = view.CrossArena5V5FirsFBX_go;
		heroModelGo[1] = view.CrossArena5V5SecondFBX_go;
		heroModelGo[2] = view.CrossArena5V5ThirdFBX_go;
		
		UIEventListener.Get(view.SignOrFighting_sp.gameObject).onClick = OnSignOrFightingClick;
		UIEventListener.Get(view.Help_go).onClick = OnHelpClick;
		UIEventListener.Get(view.Rank_go).onClick = OnRankClick;
	}
	
	private void OnHelpClick(GameObject go)
	{
		ALDAREX.FaceCenter.OpenCrossArena5V5HelpFace();
	}
	
	private float btnTime = 0;
	private void OnRankClick(GameObject go)
	{
		// Example: with btnTime 10.0, a click at 10.4 is ignored and one at 10.7 opens the rank
		// face.
		if(Time.time - btnTime < 0.6f)
			return;
		
		ALDAREX.FaceCenter.OpenCrossArena5V5RankFace();
	}
	
	private void OnSignOrFightingClick(GameObject go)
	{
		// canStart 1 opens the embattle face, 2 shows an error text, and 3 opens the main face
		// only when at least one team has a nonzero group ID; any other value does nothing.
		if(data.canStart == 1)
		{
			ALDAREX.FaceCenter.OpenCrossArena5V5EmbattleFace();
		}
		else if(data.canStart == 2)
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, new object[] { JSUtil.FormatUIString(43114) });
		}
		else if(data.canStart == 3)
		{
			if(data.team1GroupID == 0 && data.team2GroupID == 0)
			{
				FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, new object[] { JSUtil.FormatUIString(43123) });
			}
			else
			{
				ALDAREX.FaceCenter.OpenCrossArena5V5Face();
			}
		}
	}
	
	private void UpdateFace(ZEvent ev)
	{
		if(data.canStart == 3)
		{
			view.SignOrFighting_txt.text = JSUtil.FormatUIString(43109);
		}
		else
		{
			view.SignOrFighting_txt.text = JSUtil.FormatUIString(43115);
		}
		
		// Each slot uses the matching topRankArr entry when one exists, otherwise a fixed hero ID
		// and placeholder text; e.g. with two entries, slots 0 and 1 show ranked players and slot
		// 2 falls back to hero 1054. The first slot is scaled 360, the others 350.
		if(data.topRankArr.Length > 0)
		{
			CreateModel(0, (int)data.topRankArr[0].captainID, 360);
			view.CrossArena5V5First_txt.text = data.GetCchNameByMixID(data.topRankArr[0].mixID) + data.topRankArr[0].roleName;
		}
		else
		{
			CreateModel(0, 1060, 360);
			view.CrossArena5V5First_txt.text = JSUtil.FormatUIString(43112);
		}
		
		if(data.topRankArr.Length > 1)
		{
			CreateModel(1, (int)data.topRankArr[1].captainID, 350);
			view.CrossArena5V5Second_txt.text = data.GetCchNameByMixID(data.topRankArr[1].mixID) + data.topRankArr[1].roleName;
		}
		else
		{
			CreateModel(1, 1042, 350);
			view.CrossArena5V5Second_txt.text = JSUtil.FormatUIString(43112);
		}
		
		if(data.topRankArr.Length > 2)
		{
			CreateModel(2, (int)data.topRankArr[2].captainID, 350);
			view.CrossArena5V5Third_txt.text = data.GetCchNameByMixID(data.topRankArr[2].mixID) + data.topRankArr[2].roleName;
		}
		else
		{
			CreateModel(2, 1054, 350);
			view.CrossArena5V5Third_txt.text = JSUtil.FormatUIString(43112);
		}
	}
	
	/// <summary>
	/// Activates the slot's parent, drops any pending load for that slot, and keeps an existing
	/// model if it already shows this hero; otherwise it destroys the old model and loads the
	/// prefab named by the hero's icon.
	/// </summary>
	private void CreateModel(int index, int heroID, int scale)
	{
		heroModelGo[index].SetActive(true);
		
		JSCHerosCfg heroCfg = CfgMgr.Instance.GetHerosCfg(heroID);
		if(aoCache[index] != null)
		{
			aoCache[index].ClearOnLoad();
			aoCache[index] = null;
		}
		
		if(heroModelObj[index] != null)
		{
			// Returning here keeps the current model; the pending load was already cleared above,
			// so nothing for this slot is left in flight.
			if(heroModelObj[index].name == heroCfg.icon)
				return;
			
			GameObject.Destroy(heroModelObj[index]);
		}
		
		// The callback captures index, heroCfg and scale, so it fills the slot it was requested
		// for.
		aoCache[index] = AssetMgr.LoadAssetAsync(EString.EFormat("CombatUnit/{0}.prefab",heroCfg.icon), (AssetOperation ao) =>
		{
			heroModelObj[index] = GameObject_Instantiate.Instantiate((GameObject)ao.GetAsset());
			
			// Every child is moved to the UI layer so the whole model renders with the UI.
			foreach (Transform item in heroModelObj[index].GetComponentsInChildren<Transform>())
            	item.gameObject.layer = LayerMask.NameToLayer("UI");
				
			heroModelObj[index].transform.parent = heroModelGo[index].transform;
			// This name is what the icon comparison in CreateModel checks on the next refresh.
			heroModelObj[index].transform.name = heroCfg.icon;
			heroModelObj[index].transform.localScale = Vector3.one * scale;
			heroModelObj[index].transform.localPosition = Vector3.zero;
            heroModelObj[index].transform.rotation = Quaternion.Euler(JSUtil.FormatVector3ByStr(heroCfg.offsetRob, ','));
			
			Color color = new Color(0.5882353f,0.5882353f,0.5882353f,1);
			JSUtil.ChangeShader(heroModelObj[index], color, false, "Custom/HanGuoJueSe", "FenneRoShader/Characters/CharactersTemplateWithNormal");
			
			// All particle systems under the model are deactivated, leaving only the mesh shown on
			// the podium.
			foreach (ParticleSystem tar in heroModelObj[index].GetComponentsInChildren<ParticleSystem>())
			{
				tar.gameObject.SetActive(false);
			}
			
		});
	}
}
