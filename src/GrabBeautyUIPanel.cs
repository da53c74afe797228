/*
 * Binds the child widgets of a view to public fields, among them a UIFBXDisplaySprite, a
 * UIScrollBar and several labels and sprites. OnAwake resolves them from fixed paths beneath
 * mTransform once the base call returns, and OnDestroy nulls the same eighteen fields after its
 * base call. Nodes such as HurtReward and Sprite_ExpBg appear only inside paths and have no field.
 */
using UnityEngine;
using UI;

/// <summary>
/// 窗体类
/// </summary>
public class GrabBeautyUIPanel : PanelBase
{
	[HideInInspector]
	public GameObject Obj_Ranking_go;
	
	[HideInInspector]
	public GameObject RewardItem01_go;
	
	[HideInInspector]
	public GameObject RewardItem02_go;
	
	[HideInInspector]
	public GameObject RewardItem03_go;
	
	[HideInInspector]
	public GameObject RewardItem04_go;
	
	[HideInInspector]
	public UILabel EnterNum_txt;
	
	[HideInInspector]
	public UILabel Label_MyRank_txt;
	
	[HideInInspector]
	public UIButton Enter_btn;
	
	[HideInInspector]
	public UIPanel Panel_rank_pn;
	
	[HideInInspector]
	public UISprite Sprite_rankButton_sp;
	
	[HideInInspector]
	public UISprite Sprite_rewardButton_sp;
	
	[HideInInspector]
	public UIPanel BossShow_pn;
	
	[HideInInspector]
	public UIFBXDisplaySprite BossShow_fbx;
	
	[HideInInspector]
	public UIScrollBar Sprite_scrollBar;
	
	[HideInInspector]
	public UILabel Label_scrollBarText_txt;
	
	[HideInInspector]
	public UISprite Sprite_chipNum_sp;
	
	[HideInInspector]
	public UISprite Sprite_chipNumEst_sp;
	
	[HideInInspector]
	public UILabel Label_Exp_txt;
	
    public override void OnAwake(GameObject viewGO)
    {
        //请不要修改OnAwake方法！
        base.OnAwake(viewGO);

        // Obj_Ranking_go is stored as a GameObject and is the path root of the next ten lookups.
        Obj_Ranking_go = mTransform.Find("Obj_Ranking_go").gameObject;
        // The four reward entries and the two labels after them all resolve through the HurtReward
        // node under Obj_Ranking_go.
        RewardItem01_go = mTransform.Find("Obj_Ranking_go/HurtReward/RewardItem01_go").gameObject;
        RewardItem02_go = mTransform.Find("Obj_Ranking_go/HurtReward/RewardItem02_go").gameObject;
        RewardItem03_go = mTransform.Find("Obj_Ranking_go/HurtReward/RewardItem03_go").gameObject;
        RewardItem04_go = mTransform.Find("Obj_Ranking_go/HurtReward/RewardItem04_go").gameObject;
        EnterNum_txt = mTransform.Find("Obj_Ranking_go/HurtReward/EnterNum_txt").GetComponent<UILabel>();
        Label_MyRank_txt = mTransform.Find("Obj_Ranking_go/HurtReward/Label_MyRank_txt").GetComponent<UILabel>();
        // Enter_btn, Panel_rank_pn and the two button sprites are direct children of
        // Obj_Ranking_go, outside HurtReward.
        Enter_btn = mTransform.Find("Obj_Ranking_go/Enter_btn").GetComponent<UIButton>();
        Panel_rank_pn = mTransform.Find("Obj_Ranking_go/Panel_rank_pn").GetComponent<UIPanel>();
        Sprite_rankButton_sp = mTransform.Find("Obj_Ranking_go/Sprite_rankButton_sp").GetComponent<UISprite>();
        Sprite_rewardButton_sp = mTransform.Find("Obj_Ranking_go/Sprite_rewardButton_sp").GetComponent<UISprite>();
        BossShow_pn = mTransform.Find("BossShow_pn").GetComponent<UIPanel>();
        // BossShow_fbx is the only stored child of BossShow_pn.
        BossShow_fbx = mTransform.Find("BossShow_pn/BossShow_fbx").GetComponent<UIFBXDisplaySprite>();
        // Sprite_scrollBar holds a UIScrollBar, not a UISprite, so the node at this path needs
        // that component or the field is left null.
        Sprite_scrollBar = mTransform.Find("Sprite_scrollBar").GetComponent<UIScrollBar>();
        Label_scrollBarText_txt = mTransform.Find("Sprite_scrollBar/Label_scrollBarText_txt").GetComponent<UILabel>();
        // The two sprites and Label_Exp_txt are found under Sprite_ExpBg, a top-level node kept
        // without a field.
        Sprite_chipNum_sp = mTransform.Find("Sprite_ExpBg/Sprite_chipNum_sp").GetComponent<UISprite>();
        Sprite_chipNumEst_sp = mTransform.Find("Sprite_ExpBg/Sprite_chipNumEst_sp").GetComponent<UISprite>();
        Label_Exp_txt = mTransform.Find("Sprite_ExpBg/Label_Exp_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy ()
	{
        //请不要修改OnDestroy方法！
        base.OnDestroy();

		// Clears the eighteen fields assigned in OnAwake, in the same order.
		Obj_Ranking_go = null;
		RewardItem01_go = null;
		RewardItem02_go = null;
		RewardItem03_go = null;
		RewardItem04_go = null;
		EnterNum_txt = null;
		Label_MyRank_txt = null;
		Enter_btn = null;
		Panel_rank_pn = null;
		Sprite_rankButton_sp = null;
		Sprite_rewardButton_sp = null;
		BossShow_pn = null;
		BossShow_fbx = null;
		Sprite_scrollBar = null;
		Label_scrollBarText_txt = null;
		Sprite_chipNum_sp = null;
		Sprite_chipNumEst_sp = null;
		Label_Exp_txt = null;
	}
}
