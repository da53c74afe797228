/*
 * Shows a popup listing attribute totals split across two columns, and builds its text only on
 * open. When the playerheadData.IsHeadAttr flag is set, the popup uses up the flag by resetting
 * it, shows head attributes and hides the bottom label. Otherwise it shows the hero star training
 * attributes, and the bottom label shows the overall percentage bonus.
 */
using ZMG;
using UnityEngine;
using System.Collections.Generic;
using CEvent;

public class HeroStarTrainAttFaceMdt : UI.MediatorBase<HeroStarTrainAttUIPanel>
{
	public override PanelVO uiData
	{
		get{ return PanelData.GetPanelVO (PanelID.HeroStarAttPlusFace); }
	}

	public override int needPanelNum
	{
		get{ return 2; }
	}

	public override void OnInit ()
	{
		UIEventListener.Get (view.Button_close_go).onClick = OnClickCloseBtn;
	}

	public override void OnOpen ()
	{
		view.Panel_att_pn.depth = view.panel.depth + 1;
		string strLeft = "";
		string strRight = "";
		string strChenge = "";
		if (ALDAREX.GameDataMgr.playerheadData.IsHeadAttr)
		{
			// The flag is reset at once, so the next opening falls back to the training attributes
			// unless it is set again.
			ALDAREX.GameDataMgr.playerheadData.IsHeadAttr = false;
			List<HeadAtt> attList = ALDAREX.GameDataMgr.playerheadData.GetAllAttr ();
			for (int i = 0; i < attList.Count; i++)
			{
				if (i % 2 == 0)
				{
					strLeft += JSUtil.FormatUIString (4841, JSUtil.GetAttributeName(attList [i].key), attList [i].value);
				}
				else
				{
					strRight += JSUtil.FormatUIString (4841, JSUtil.GetAttributeName(attList [i].key), attList [i].value);
				}
			}
			view.Label_attDesDown_txt.transform.gameObject.SetActive (false);
		}
		else
		{
			List<HSTAtt> attList = ALDAREX.GameDataMgr.heroStarTrainData.GetAttributeList ();
			for (int i = 0; i < attList.Count; i++)
			{
				if (i % 2 == 0)
				{
					strLeft += JSUtil.FormatUIString (4841, JSUtil.GetAttributeName(attList [i].key), attList [i].value);
				}
				else
				{
					strRight += JSUtil.FormatUIString (4841, JSUtil.GetAttributeName(attList [i].key), attList [i].value);
				}
			}
			int attAdd = ALDAREX.GameDataMgr.heroStarTrainData.GetAllHeroAttPlus ();
			// A zero bonus leaves the bottom label empty instead of showing a zero percentage.
			strChenge = attAdd == 0 ? "" : JSUtil.FormatUIString (4842, JSUtil.GetPercentValue (attAdd, 100, 2));
			view.Label_attDesDown_txt.transform.gameObject.SetActive (true);
			view.Label_attDesDown_txt.text = strChenge;
		}
		view.Label_attDesLeft_txt.text = strLeft;
		view.Label_attDesRight_txt.text = strRight;
	}

	public override void OnClose ()
	{
	}

	public override void OnDestroy ()
	{
		base.OnDestroy ();
	}
		
	#region Event
	private void OnClickCloseBtn(GameObject go)
	{
		ALDAREX.FaceCenter.CloseHeroStarTrainAttFace ();
	}
	#endregion
}
