/*
 * Caches the reward view's title, OK button, item list panel and grid, and its star, activeness
 * and hammer displays, plus the propicon_go node. OnAwake fills them by path lookups and OnDestroy
 * releases them. Most labels are found beneath the sprite or button they belong to.
 */
using UnityEngine;

public class NationalBoxRewardsUIPanel : UI.PanelBase
{
    #region variables
	[HideInInspector]
	 public UILabel topTile_txt ;
	[HideInInspector]
	 public GameObject OK_Btn_go ;
	[HideInInspector]
	 public UILabel OKBtnDes_txt ;
	[HideInInspector]
	 public UIPanel propList_pn ;
	[HideInInspector]
	 public UIGrid propList_grd ;
	[HideInInspector]
	 public UISprite Sprite_star_sp ;
	[HideInInspector]
	 public UILabel Label_stars_txt ;
	[HideInInspector]
	 public UILabel Label_Activeness_txt ;
	[HideInInspector]
	 public UISprite Sprite_hammer_sp ;
	[HideInInspector]
	 public UILabel Label_hammer_txt ;
	[HideInInspector]
	 public GameObject propicon_go ;
    #endregion variables

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

		topTile_txt = mTransform.Find("topTile_txt").GetComponent<UILabel>();
		OK_Btn_go = mTransform.Find("OK_Btn_go").gameObject;
		OKBtnDes_txt = mTransform.Find("OK_Btn_go/OKBtnDes_txt").GetComponent<UILabel>();
		propList_pn = mTransform.Find("propList_pn").GetComponent<UIPanel>();
		// The grid is looked up inside propList_pn, so these two fields refer to a parent node and
		// its child.
		propList_grd = mTransform.Find("propList_pn/propList_grd").GetComponent<UIGrid>();
		Sprite_star_sp = mTransform.Find("Sprite_star_sp").GetComponent<UISprite>();
		Label_stars_txt = mTransform.Find("Sprite_star_sp/Label_stars_txt").GetComponent<UILabel>();
		Label_Activeness_txt = mTransform.Find("Label_Activeness_txt").GetComponent<UILabel>();
		Sprite_hammer_sp = mTransform.Find("Sprite_hammer_sp").GetComponent<UISprite>();
		Label_hammer_txt = mTransform.Find("Sprite_hammer_sp/Label_hammer_txt").GetComponent<UILabel>();
		// propicon_go is found directly under mTransform, not inside the list grid above.
		propicon_go = mTransform.Find("propicon_go").gameObject;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

		// These are cleared after base.OnDestroy, in the same order as the lookups.
		topTile_txt = null;
		OK_Btn_go = null;
		OKBtnDes_txt = null;
		propList_pn = null;
		propList_grd = null;
		Sprite_star_sp = null;
		Label_stars_txt = null;
		Label_Activeness_txt = null;
		Sprite_hammer_sp = null;
		Label_hammer_txt = null;
		propicon_go = null;
    }
}
