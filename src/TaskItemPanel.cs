/*
 * Binds nineteen children of a view to public fields: an icon widget, two labels, a reward grid
 * holding three numbered reward entries, and three UIButton components. Each reward entry is
 * cached as its GameObject plus a sprite and two labels, all found by paths through
 * reward/Grid_reward_grd. OnAwake runs the lookups under mTransform after base.OnAwake; OnDestroy
 * nulls every field after base.OnDestroy.
 */
using UI;
using UnityEngine;

public class TaskItemPanel : PanelBase
{
    [HideInInspector]
    public UIWidget Icon_inicon;
    [HideInInspector]
    public UILabel Label_Name_txt;
    [HideInInspector]
    public UILabel Label_Resume_txt;
    [HideInInspector]
    public UIGrid Grid_reward_grd;
    [HideInInspector]
    public UnityEngine.GameObject TaskRewardItem01_go;
    [HideInInspector]
    public UISprite Icon01_sp;
    [HideInInspector]
    public UILabel Num01_txt;
    [HideInInspector]
    public UILabel Label01_txt;
    [HideInInspector]
    public UnityEngine.GameObject TaskRewardItem02_go;
    [HideInInspector]
    public UISprite Icon02_sp;
    [HideInInspector]
    public UILabel Num02_txt;
    [HideInInspector]
    public UILabel Label02_txt;
    [HideInInspector]
    public UnityEngine.GameObject TaskRewardItem03_go;
    [HideInInspector]
    public UISprite Icon03_sp;
    [HideInInspector]
    public UILabel Num03_txt;
    [HideInInspector]
    public UILabel Label03_txt;
    [HideInInspector]
    public UIButton Button_Get_btn;
    [HideInInspector]
    public UIButton Button_GoWay_btn;
    [HideInInspector]
    public UIButton Label_state_btn;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // Icon_inicon is taken as a plain UIWidget, so only widget-level members are available
        // without a cast.
        Icon_inicon = mTransform.Find("Icon_inicon").GetComponent<UIWidget>();
        Label_Name_txt = mTransform.Find("Label_Name_txt").GetComponent<UILabel>();
        Label_Resume_txt = mTransform.Find("Label_Resume_txt").GetComponent<UILabel>();
        // reward is an uncached parent; every reward lookup below goes through
        // reward/Grid_reward_grd.
        Grid_reward_grd = mTransform.Find("reward/Grid_reward_grd").GetComponent<UIGrid>();
        // The three entries are fixed children named 01 to 03; the grid is not scanned, so a
        // fourth entry added in the view would get no field.
        TaskRewardItem01_go = mTransform.Find("reward/Grid_reward_grd/TaskRewardItem01_go").gameObject;
        Icon01_sp = mTransform.Find("reward/Grid_reward_grd/TaskRewardItem01_go/Icon01_sp").GetComponent<UISprite>();
        Num01_txt = mTransform.Find("reward/Grid_reward_grd/TaskRewardItem01_go/Num01_txt").GetComponent<UILabel>();
        Label01_txt = mTransform.Find("reward/Grid_reward_grd/TaskRewardItem01_go/Label01_txt").GetComponent<UILabel>();
        TaskRewardItem02_go = mTransform.Find("reward/Grid_reward_grd/TaskRewardItem02_go").gameObject;
        Icon02_sp = mTransform.Find("reward/Grid_reward_grd/TaskRewardItem02_go/Icon02_sp").GetComponent<UISprite>();
        Num02_txt = mTransform.Find("reward/Grid_reward_grd/TaskRewardItem02_go/Num02_txt").GetComponent<UILabel>();
        Label02_txt = mTransform.Find("reward/Grid_reward_grd/TaskRewardItem02_go/Label02_txt").GetComponent<UILabel>();
        TaskRewardItem03_go = mTransform.Find("reward/Grid_reward_grd/TaskRewardItem03_go").gameObject;
        Icon03_sp = mTransform.Find("reward/Grid_reward_grd/TaskRewardItem03_go/Icon03_sp").GetComponent<UISprite>();
        Num03_txt = mTransform.Find("reward/Grid_reward_grd/TaskRewardItem03_go/Num03_txt").GetComponent<UILabel>();
        Label03_txt = mTransform.Find("reward/Grid_reward_grd/TaskRewardItem03_go/Label03_txt").GetComponent<UILabel>();
        // Button_Get_btn and Button_GoWay_btn are fetched as UIButton components, unlike the
        // GameObject-only buttons in other panels.
        Button_Get_btn = mTransform.Find("Button_Get_btn").GetComponent<UIButton>();
        Button_GoWay_btn = mTransform.Find("Button_GoWay_btn").GetComponent<UIButton>();
        // This node sits under Button_GoWay_btn and is fetched as a UIButton, so that button
        // carries a child UIButton as well as its own.
        Label_state_btn = mTransform.Find("Button_GoWay_btn/Label_state_btn").GetComponent<UIButton>();
    }
    
    public override void OnDestroy()
    {
        // All nineteen references are dropped after base teardown, including the per-entry sprites
        // and labels.
        base.OnDestroy();
        Icon_inicon = null;
        Label_Name_txt = null;
        Label_Resume_txt = null;
        Grid_reward_grd = null;
        TaskRewardItem01_go = null;
        Icon01_sp = null;
        Num01_txt = null;
        Label01_txt = null;
        TaskRewardItem02_go = null;
        Icon02_sp = null;
        Num02_txt = null;
        Label02_txt = null;
        TaskRewardItem03_go = null;
        Icon03_sp = null;
        Num03_txt = null;
        Label03_txt = null;
        Button_Get_btn = null;
        Button_GoWay_btn = null;
        Label_state_btn = null;
    }
}
