/*
 * Binds a prebuilt UI hierarchy to typed fields so other code can reach the ranking, reward, boss
 * display and experience widgets by field instead of searching for them. OnAwake calls the base
 * OnAwake and then resolves each field once, by a slash-separated path relative to the inherited
 * mTransform. OnDestroy calls the base OnDestroy and then sets every field back to null. The class
 * holds no other state and has no logic of its own, so the path strings are its only link to the
 * hierarchy. Renaming or moving a node there means changing the matching path here.
 */
using UnityEngine;

public class HaremSnatchBeautyUIPanel : UI.PanelBase
{
    /// <summary>
    /// HideInInspector keeps these public fields out of the Inspector. OnAwake assigns each of them
    /// at runtime, so any value set in the scene is replaced.
    /// </summary>
    [HideInInspector]
    public GameObject Obj_Ranking_go;

    /// <summary>
    /// The three reward item objects sit under Obj_Ranking_go/HurtReward and are held as plain
    /// GameObjects rather than as components.
    /// </summary>
    [HideInInspector]
    public GameObject RewardItem01_go;

    [HideInInspector]
    public GameObject RewardItem02_go;

    [HideInInspector]
    public GameObject RewardItem03_go;

    [HideInInspector]
    public UILabel EnterNum_txt;

    [HideInInspector]
    public UILabel Label_MyRank_txt;

    /// <summary>
    /// Label_rankNum_txt is a child of Label_MyRank_txt, so it is positioned relative to that label
    /// and is deactivated with it.
    /// </summary>
    [HideInInspector]
    public UILabel Label_rankNum_txt;

    [HideInInspector]
    public UILabel Label_NotWar_txt;

    [HideInInspector]
    public UISprite Sprite_buyFrequency_sp;

    [HideInInspector]
    public UILabel Label_strengthTime_txt;

    [HideInInspector]
    public UILabel Label_TotalDamage_txt;

    [HideInInspector]
    public UISprite Enter_sp;

    [HideInInspector]
    public UIPanel Panel_Reward_pn;

    /// <summary>
    /// The wrap content is looked up inside the Panel_Reward_pn panel. The rank grid below follows
    /// the same panel-then-grid pattern.
    /// </summary>
    [HideInInspector]
    public MUIWrapContent Grid_Reward_warp;

    [HideInInspector]
    public UIPanel Panel_rank_pn;

    [HideInInspector]
    public MUIWrapContent Grid_rank_warp;

    [HideInInspector]
    public UISprite Sprite_rankButton_sp;

    /// <summary>
    /// The Y and B labels of each tab button are children of that button sprite, so they resolve
    /// only while the button node keeps its name and place.
    /// </summary>
    [HideInInspector]
    public UILabel Label_YRank_txt;

    [HideInInspector]
    public UILabel Label_BRank_txt;

    [HideInInspector]
    public UISprite Sprite_rewardButton_sp;

    [HideInInspector]
    public UILabel Label_YReward_txt;

    [HideInInspector]
    public UILabel Label_BReward_txt;

    [HideInInspector]
    public GameObject dragScrollRewardRank_go;

    [HideInInspector]
    public GameObject dragScrollPointRank_go;

    [HideInInspector]
    public UIPanel BossShow_pn;

    [HideInInspector]
    public UIFBXDisplaySprite BossShow_fbx;

    /// <summary>
    /// Sprite_chipNumEst_sp and Label_Exp_txt come from Sprite_ExpBg, outside Obj_Ranking_go, and
    /// Sprite_ExpBg itself gets no field.
    /// </summary>
    [HideInInspector]
    public UISprite Sprite_chipNumEst_sp;

    [HideInInspector]
    public UILabel Label_Exp_txt;

    [HideInInspector]
    public UISprite Sprite_closeInterface_sp;

    [HideInInspector]
    public UILabel Label_scrollBarText_txt;

    [HideInInspector]
    public UILabel Label_buff_txt;

    [HideInInspector]
    public UISprite Sprite_Introduction_sp;

    /// <summary>
    /// Each Find walks its path below mTransform. If a node is missing, Find returns null and the
    /// following .gameObject or GetComponent throws NullReferenceException, which ends OnAwake with
    /// the later fields still unset. GetComponent returns null when the node exists but lacks that
    /// component type, so a wrong type only shows up when the field is used.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        // The base call comes first, and every lookup below reads the inherited mTransform.
        base.OnAwake(viewGO);
        Obj_Ranking_go = mTransform.Find("Obj_Ranking_go").gameObject;
        RewardItem01_go = mTransform.Find("Obj_Ranking_go/HurtReward/RewardItem01_go").gameObject;
        RewardItem02_go = mTransform.Find("Obj_Ranking_go/HurtReward/RewardItem02_go").gameObject;
        RewardItem03_go = mTransform.Find("Obj_Ranking_go/HurtReward/RewardItem03_go").gameObject;
        EnterNum_txt = mTransform.Find("Obj_Ranking_go/HurtReward/EnterNum_txt").GetComponent<UILabel>();
        Label_MyRank_txt = mTransform.Find("Obj_Ranking_go/HurtReward/Label_MyRank_txt").GetComponent<UILabel>();
        Label_rankNum_txt = mTransform.Find("Obj_Ranking_go/HurtReward/Label_MyRank_txt/Label_rankNum_txt").GetComponent<UILabel>();
        Label_NotWar_txt = mTransform.Find("Obj_Ranking_go/HurtReward/Label_NotWar_txt").GetComponent<UILabel>();
        Sprite_buyFrequency_sp = mTransform.Find("Obj_Ranking_go/HurtReward/Sprite_buyFrequency_sp").GetComponent<UISprite>();
        Label_strengthTime_txt = mTransform.Find("Obj_Ranking_go/HurtReward/Label_strengthTime_txt").GetComponent<UILabel>();
        // This label is found under a parent node named Label_TotalDamagetxt, whose spelling
        // differs from the field's. The path must match the hierarchy exactly, character for
        // character.
        Label_TotalDamage_txt = mTransform.Find("Obj_Ranking_go/HurtReward/Label_TotalDamagetxt/Label_TotalDamage_txt").GetComponent<UILabel>();
        Enter_sp = mTransform.Find("Obj_Ranking_go/Enter_sp").GetComponent<UISprite>();
        Panel_Reward_pn = mTransform.Find("Obj_Ranking_go/Panel_Reward_pn").GetComponent<UIPanel>();
        Grid_Reward_warp = mTransform.Find("Obj_Ranking_go/Panel_Reward_pn/Grid_Reward_warp").GetComponent<MUIWrapContent>();
        Panel_rank_pn = mTransform.Find("Obj_Ranking_go/Panel_rank_pn").GetComponent<UIPanel>();
        Grid_rank_warp = mTransform.Find("Obj_Ranking_go/Panel_rank_pn/Grid_rank_warp").GetComponent<MUIWrapContent>();
        Sprite_rankButton_sp = mTransform.Find("Obj_Ranking_go/Sprite_rankButton_sp").GetComponent<UISprite>();
        Label_YRank_txt = mTransform.Find("Obj_Ranking_go/Sprite_rankButton_sp/Label_YRank_txt").GetComponent<UILabel>();
        Label_BRank_txt = mTransform.Find("Obj_Ranking_go/Sprite_rankButton_sp/Label_BRank_txt").GetComponent<UILabel>();
        Sprite_rewardButton_sp = mTransform.Find("Obj_Ranking_go/Sprite_rewardButton_sp").GetComponent<UISprite>();
        Label_YReward_txt = mTransform.Find("Obj_Ranking_go/Sprite_rewardButton_sp/Label_YReward_txt").GetComponent<UILabel>();
        Label_BReward_txt = mTransform.Find("Obj_Ranking_go/Sprite_rewardButton_sp/Label_BReward_txt").GetComponent<UILabel>();
        dragScrollRewardRank_go = mTransform.Find("Obj_Ranking_go/dragScrollRewardRank_go").gameObject;
        dragScrollPointRank_go = mTransform.Find("Obj_Ranking_go/dragScrollPointRank_go").gameObject;
        // BossShow_pn and the fields after it are found directly under the root or under
        // Sprite_ExpBg, not under Obj_Ranking_go.
        BossShow_pn = mTransform.Find("BossShow_pn").GetComponent<UIPanel>();
        BossShow_fbx = mTransform.Find("BossShow_pn/BossShow_fbx").GetComponent<UIFBXDisplaySprite>();
        Sprite_chipNumEst_sp = mTransform.Find("Sprite_ExpBg/Sprite_chipNumEst_sp").GetComponent<UISprite>();
        Label_Exp_txt = mTransform.Find("Sprite_ExpBg/Label_Exp_txt").GetComponent<UILabel>();
        Sprite_closeInterface_sp = mTransform.Find("Sprite_closeInterface_sp").GetComponent<UISprite>();
        Label_scrollBarText_txt = mTransform.Find("Label_scrollBarText_txt").GetComponent<UILabel>();
        Label_buff_txt = mTransform.Find("Label_buff_txt").GetComponent<UILabel>();
        Sprite_Introduction_sp = mTransform.Find("Sprite_Introduction_sp").GetComponent<UISprite>();
    }

    /// <summary>
    /// Clearing the fields after the base OnDestroy drops this panel's references to the view's
    /// objects. Code that reads a field afterwards gets null rather than a destroyed object.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        Obj_Ranking_go = null;
        RewardItem01_go = null;
        RewardItem02_go = null;
        RewardItem03_go = null;
        EnterNum_txt = null;
        Label_MyRank_txt = null;
        Label_rankNum_txt = null;
        Label_NotWar_txt = null;
        Sprite_buyFrequency_sp = null;
        Label_strengthTime_txt = null;
        Label_TotalDamage_txt = null;
        Enter_sp = null;
        Panel_Reward_pn = null;
        Grid_Reward_warp = null;
        Panel_rank_pn = null;
        Grid_rank_warp = null;
        Sprite_rankButton_sp = null;
        Label_YRank_txt = null;
        Label_BRank_txt = null;
        Sprite_rewardButton_sp = null;
        Label_YReward_txt = null;
        Label_BReward_txt = null;
        dragScrollRewardRank_go = null;
        dragScrollPointRank_go = null;
        BossShow_pn = null;
        BossShow_fbx = null;
        Sprite_chipNumEst_sp = null;
        Label_Exp_txt = null;
        Sprite_closeInterface_sp = null;
        Label_scrollBarText_txt = null;
        Label_buff_txt = null;
        Sprite_Introduction_sp = null;
    }

}
