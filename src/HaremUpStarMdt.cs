/*
 * Shows the star-up result window for the beauty currently selected in the shared harem data.
 * Opening replays the window's tweens, keeps two effects hidden until particular tweens finish,
 * fills the panel, and enables the background collider until a delayed call turns it off 1.5
 * seconds later. The left icon and star grid show the previous star level and the right ones the
 * current level. Each attribute row shows the value before the star-up, the value after it and the
 * difference.
 */
using System.Collections.Generic;
using CEvent;
using UI;
using UnityEngine;

public class HaremUpStarMdt : MediatorBase<HaremUpStarWindowsPanel> {
	private InstanceIconItem Insicon01_inicon;
	private InstanceIconItem Insicon02_inicon;
	
	private HaremBeautyAttUnit unit;

	public override PanelVO uiData
	{
		get {return PanelData.GetPanelVO (PanelID.OpenHaremUpStarWindows);}
	}

	public override void OnInit ()
	{
		JSUtil.SetAnchor(view.SpriteBG_sp, 340, -480, -2, 2, go, (int)ANCHOR_METHOD.LOWER_RIGHT); 
		Insicon01_inicon = new InstanceIconItem(view.Insicon01_inicon.transform, IconType.Icon_beauty);
		Insicon02_inicon = new InstanceIconItem(view.Insicon02_inicon.transform, IconType.Icon_beauty);
	}

	public override int needPanelNum
	{
		get {return 2;}
	}

	public override void OnOpen ()
	{
		unit = ALDAREX.GameDataMgr.haremData.beautyUnit;

        // Every tweener under the window restarts and plays forward, so each opening replays the
        // entry animation.
        UITweener[] uit = view.mTransform.GetComponentsInChildren<UITweener>();
        for (int i = 0; i < uit.Length; i++)
        {
            uit[i].ResetToBeginning();
            uit[i].PlayForward();
        }

        // Hidden first so a reopened window does not keep the effect from the last run; it
        // reappears when the font sprite's tween finishes.
        HidTileFontEffect();
        view.Sprite_font_sp.gameObject.GetComponent<UITweener>().SetOnFinished(new EventDelegate.Callback(ShowTileFontEffect));

        HidHeadEffect();
        view.Insicon02_inicon.gameObject.GetComponent<UITweener>().SetOnFinished(new EventDelegate.Callback(ShowHeadEffect));

		UpdatePanel (null);
        OpenBGBoxEnable();
        // The collider is only enabled for the first 1.5 seconds after opening.
        BehaviourUtil.JSDelayCall(1.5f, CloseBGBoxEnable);
	}

	private void UpdatePanel (ZEvent ev)
	{
		// Re-reads the selection so the panel matches the shared data each time it is filled.
		unit = ALDAREX.GameDataMgr.haremData.beautyUnit;
		Insicon01_inicon.SetIconType(() => {
            Insicon01_inicon.BeautyIcon.Initialize(unit.TableId);
        });

		// The left grid shows star - 1 in three sprite tiers: above 14 it shows star - 15 star07
		// sprites, above 7 star - 8 red ones, otherwise star - 1 plain ones. For example star 10
		// gives 9, the red tier, and 2 active stars.
		if(unit.star -1 > 14)
		{

			for(int i = 0 ; i < view.Grid_star_01_grd.transform.childCount ; i++)
			{
				view.Grid_star_01_grd.transform.GetChild(i).GetComponent<UISprite>().spriteName = "star07";
				view.Grid_star_01_grd.transform.GetChild(i).gameObject.SetActive(i<unit.star-15);
			}
		}
		else if(unit.star -1 > 7)
		{
			
			for(int i = 0 ; i < view.Grid_star_01_grd.transform.childCount ; i++)
			{
				view.Grid_star_01_grd.transform.GetChild(i).GetComponent<UISprite>().spriteName = "star(red)";
				view.Grid_star_01_grd.transform.GetChild(i).gameObject.SetActive(i<unit.star -8);
			}
		}
		else
		{
			for(int i = 0 ; i < view.Grid_star_01_grd.transform.childCount ; i++)
			{
				view.Grid_star_01_grd.transform.GetChild(i).GetComponent<UISprite>().spriteName = "star";
				view.Grid_star_01_grd.transform.GetChild(i).gameObject.SetActive(i<unit.star-1);
			}
		}
		// Lets the grid lay out again so the active stars close up.
		view.Grid_star_01_grd.repositionNow = true;
		
		Insicon02_inicon.SetIconType(() => {
            Insicon02_inicon.BeautyIcon.Initialize(unit.TableId);
        });
		// Same tiers for the current level: star 10 shows 3 red stars, and star 15 shows 1 star07
		// sprite.
		if(unit.star > 14)
		{
				
			for(int i = 0 ; i < view.Grid_star_02_grd.transform.childCount ; i++)
			{
				view.Grid_star_02_grd.transform.GetChild(i).GetComponent<UISprite>().spriteName = "star07";
				view.Grid_star_02_grd.transform.GetChild(i).gameObject.SetActive(i<unit.star - 14);
			}
		}
		else if(unit.star > 7)
		{
			for(int i = 0 ; i < view.Grid_star_02_grd.transform.childCount ; i++)
			{
				view.Grid_star_02_grd.transform.GetChild(i).GetComponent<UISprite>().spriteName = "star(red)";
				view.Grid_star_02_grd.transform.GetChild(i).gameObject.SetActive(i<unit.star - 7);
			}
		}
		else
		{
			for(int i = 0 ; i < view.Grid_star_02_grd.transform.childCount ; i++)
			{
				view.Grid_star_02_grd.transform.GetChild(i).GetComponent<UISprite>().spriteName = "star";
				view.Grid_star_02_grd.transform.GetChild(i).gameObject.SetActive(i<unit.star);
			}
		}
		view.Grid_star_02_grd.repositionNow = true;
		
		// The UI string is split on newlines into one label text per attribute row, so it needs at
		// least as many lines as there are key labels.
		string[] keyArr = JSUtil.SplitStr(JSUtil.FormatUIString(500199), new char[]{'\n'});
        for (int i = 0; i < view.Obj_att_key_list.Count; i++)
		{
			var label = view.Obj_att_key_list[i].GetComponent<UILabel>();
			label.text = JSUtil.FormatUIString(keyArr[i]);
		}
		// The config key is quality * 1000 plus the previous star level, e.g. quality 3 at star 5
		// reads 3004. Its att_up, phy_up, mag_up and hp_up give the values before the star-up, in
		// the same order as NowUpStarAtt.
		JSCBeauty8StarupCfg tempCfg = CfgMgr.Instance.GetBeauty8StarupCfg(unit.BeautyQuality * 1000 + unit.star - 1);
		List<int> beforeAtt = new List<int>();
		beforeAtt.Add(tempCfg.att_up);
		beforeAtt.Add(tempCfg.phy_up);
		beforeAtt.Add(tempCfg.mag_up);
		beforeAtt.Add(tempCfg.hp_up);
        for (int i = 0; i < view.Obj_att_beforValue_list.Count; i++)
		{
			var label = view.Obj_att_beforValue_list[i].GetComponent<UILabel>();
			label.text = beforeAtt[i].ToString();
		}

        for (int i = 0; i < view.Obj_att_backValue_list.Count; i++)
		{
			var label = view.Obj_att_backValue_list[i].GetComponent<UILabel>();
			label.text = unit.NowUpStarAtt[i].ToString();
		}
		// Each gain is the current value minus the previous config value at the same index, e.g.
		// 150 against an att_up of 120 shows 30.
		List<float> attValue = new List<float>();
		attValue.Add(unit.NowUpStarAtt[0] - tempCfg.att_up);
		attValue.Add(unit.NowUpStarAtt[1] - tempCfg.phy_up);
		attValue.Add(unit.NowUpStarAtt[2] - tempCfg.mag_up);
		attValue.Add(unit.NowUpStarAtt[3] - tempCfg.hp_up);

        for (int i = 0; i < view.Obj_att_add_value_list.Count; i++)
		{
			var label = view.Obj_att_add_value_list[i].GetComponent<UILabel>();
			label.text = attValue[i].ToString();
		}
	}

	public override void OnClose ()
	{
        
	}

	public override void OnDestroy ()
	{
		base.OnDestroy ();
		Insicon01_inicon.Clear();
		Insicon01_inicon = null;
		Insicon02_inicon.Clear();
		Insicon02_inicon = null;
	}
	
	private void ShowTileFontEffect()
	{
		view.Effect_go.SetActive(true);
	}

	private void HidTileFontEffect()
	{
		view.Effect_go.SetActive(false);
	}

	private void ShowHeadEffect()
	{
		view.Effect_head_go.SetActive(true);
	}

	private void HidHeadEffect()
	{
		view.Effect_head_go.SetActive(false);
	}

    private void OpenBGBoxEnable()
    {
        view.SpriteBG_sp.transform.GetComponent<BoxCollider>().enabled = true;
    }

    private void CloseBGBoxEnable()
    {
        view.SpriteBG_sp.transform.GetComponent<BoxCollider>().enabled = false;
    }
}
