/*
 * Drives one player row of a CrossBoss ranking list. OnAwake finds the row's child widgets by
 * path, wires the plunder button and four buff icons, and registers the row with AllUpdate.
 * ResetPlayerItem then binds a CrossBossPlayerData and fills the labels, HP bars and icon
 * visibility. The attack button depends on cooldown and help status, which change without a
 * rebind, so ZUpdate reruns SetAttBtnState on each AllUpdate call. OnClick_Plunder checks the same
 * state to pick a warning or send a request, and every path reads the crossBossData cached in
 * OnAwake and the player bound last.
 */
using UnityEngine;
using System;
using UI;
using ZMG;

public class CrossBossPlayerItem : ItemBase, IZUpdate
{
    [HideInInspector] public GameObject ItemBG_go;
    [HideInInspector] public GameObject Item_go;
    [HideInInspector] public GameObject GRTog_go;
    [HideInInspector] public UILabel GRInfoName_txt;
    [HideInInspector] public UILabel GRInfoNum_txt;
    [HideInInspector] public UIGrid BuffList_grd;
    [HideInInspector] public GameObject Button_GuiShu_go;
    [HideInInspector] public GameObject Button_ZengYi_go;
    [HideInInspector] public GameObject Button_YuanHu_go;
    [HideInInspector] public GameObject Button_Foe_go;
    [HideInInspector] public GameObject Button_Plunder_go;
    [HideInInspector] public UILabel PlunderDes_txt;
    [HideInInspector] public GameObject sliderDown_go;
    [HideInInspector] public UISprite selfHP_sp;
    [HideInInspector] public UISprite helpHP_sp;
    [HideInInspector] public GameObject SLTog_go;
    [HideInInspector] public UILabel SLInfoName_txt;
    [HideInInspector] public UILabel SLInfoNum_txt;
    [HideInInspector] public GameObject Button_GRGuiShu_go;
    [HideInInspector] public GameObject UIIcon_go;
    [HideInInspector] public UISprite VIP_sp;
    [HideInInspector] public UISprite SLIcon_sp;
    [HideInInspector] public UILabel ItemRank_txt;
    [HideInInspector] public UILabel RoleName_txt;
    [HideInInspector] public UILabel SociatyName_txt;
    [HideInInspector] public GameObject Line_go;
    [HideInInspector] public GameObject topDoubleBg_go;
    
    public BoxCollider Button_Plunder_Box;  
    public UISprite Button_Plunder_Sp; 
    public UISprite yellowBG;
    public GameObject tips_go;
    public Transform tipBg;
    public UILabel ContentTip_txt;

    public UILabel GRpowerDes_txt;
    public UILabel GRpowerNum_txt;

    /// <summary>
    /// Built over UIIcon_go in OnAwake and cleared in OnDestroy. ResetPlayerItem reuses it to show
    /// the bound player's head and frame.
    /// </summary>
    private InstanceIconItem iconItem;
    /// <summary>
    /// Read only inside ResetPlayerItem, so the owner must set it before binding a player. When
    /// true, it hides the yellow background and shows topDoubleBg_go.
    /// </summary>
    public bool isNo1Item = false;//第一名特殊处理
    /// <summary>
    /// The last player passed to ResetPlayerItem, and null before the first bind. OnClick_Plunder
    /// handles null by showing an error message, and SetAttBtnState by hiding the button.
    /// </summary>
    private CrossBossPlayerData player;  
    private CrossBossData data;
    public Vector3 no1GrdPos = new Vector3(873f, -15, 0);//伤害高达9999999999              右对齐时这个坐标合适
    /// <summary>
    /// Captured from the grid's prefab position in OnAwake, so rows for other players can put the
    /// grid back after a reused row has shown the local player.
    /// </summary>
    public Vector3 oldNo1GrdPos;
    public override void OnAwake(GameObject go)
    {
        base.OnAwake(go);
        // Every lookup follows the prefab hierarchy. If a child is renamed or moved, Find returns
        // null and the following .gameObject or GetComponent access throws during OnAwake.
        Line_go         = mTransform.Find("Line_go").gameObject;
        topDoubleBg_go  = mTransform.Find("topDoubleBg_go").gameObject;
        ItemBG_go = mTransform.Find("ItemBG_go").gameObject;
        Item_go   = mTransform.Find("ItemBG_go/Item_go").gameObject;
        GRTog_go  = mTransform.Find("ItemBG_go/Item_go/GRTog_go").gameObject;
        GRInfoName_txt   = mTransform.Find("ItemBG_go/Item_go/GRTog_go/GRInfoName_txt").GetComponent<UILabel>();
        GRInfoNum_txt    = mTransform.Find("ItemBG_go/Item_go/GRTog_go/GRInfoName_txt/GRInfoNum_txt").GetComponent<UILabel>();
        BuffList_grd     = mTransform.Find("ItemBG_go/Item_go/GRTog_go/BuffList_grd").GetComponent<UIGrid>();
        Button_GuiShu_go = mTransform.Find("ItemBG_go/Item_go/GRTog_go/BuffList_grd/Button_GuiShu_go").gameObject;
        Button_ZengYi_go = mTransform.Find("ItemBG_go/Item_go/GRTog_go/BuffList_grd/Button_ZengYi_go").gameObject;
        Button_YuanHu_go = mTransform.Find("ItemBG_go/Item_go/GRTog_go/BuffList_grd/Button_YuanHu_go").gameObject;
        Button_Foe_go    = mTransform.Find("ItemBG_go/Item_go/GRTog_go/BuffList_grd/Button_Foe_go").gameObject;
        Button_Plunder_go = mTransform.Find("ItemBG_go/Item_go/GRTog_go/Button_Plunder_go").gameObject;
        PlunderDes_txt = mTransform.Find("ItemBG_go/Item_go/GRTog_go/Button_Plunder_go/PlunderDes_txt").GetComponent<UILabel>();
        sliderDown_go  = mTransform.Find("ItemBG_go/Item_go/GRTog_go/sliderDown_go").gameObject;
        selfHP_sp      = mTransform.Find("ItemBG_go/Item_go/GRTog_go/sliderDown_go/selfHP_sp").GetComponent<UISprite>();
        helpHP_sp      = mTransform.Find("ItemBG_go/Item_go/GRTog_go/sliderDown_go/helpHP_sp").GetComponent<UISprite>();
        SLTog_go  = mTransform.Find("ItemBG_go/Item_go/SLTog_go").gameObject;
        SLInfoName_txt   = mTransform.Find("ItemBG_go/Item_go/SLTog_go/SLInfoName_txt").GetComponent<UILabel>();
        SLInfoNum_txt    = mTransform.Find("ItemBG_go/Item_go/SLTog_go/SLInfoName_txt/SLInfoNum_txt").GetComponent<UILabel>();
        Button_GRGuiShu_go = mTransform.Find("ItemBG_go/Item_go/SLTog_go/Button_GRGuiShu_go").gameObject;
        UIIcon_go   = mTransform.Find("ItemBG_go/Item_go/UIIcon_go").gameObject;
        VIP_sp      = mTransform.Find("ItemBG_go/Item_go/UIIcon_go/VIP_sp").GetComponent<UISprite>();
        SLIcon_sp   = mTransform.Find("ItemBG_go/Item_go/UIIcon_go/SLIcon_sp").GetComponent<UISprite>();
        ItemRank_txt = mTransform.Find("ItemBG_go/Item_go/ItemRank_txt").GetComponent<UILabel>();
        RoleName_txt = mTransform.Find("ItemBG_go/Item_go/RoleName_txt").GetComponent<UILabel>();
        SociatyName_txt = mTransform.Find("ItemBG_go/Item_go/RoleName_txt/SociatyName_txt").GetComponent<UILabel>();

        GRpowerDes_txt = mTransform.Find("ItemBG_go/Item_go/GRTog_go/GRInfoName_txt/GRpowerDes_txt").GetComponent<UILabel>();
        GRpowerNum_txt = mTransform.Find("ItemBG_go/Item_go/GRTog_go/GRInfoName_txt/GRpowerNum_txt").GetComponent<UILabel>();

        tips_go = mTransform.Find("tips_go").gameObject;
        tipBg = mTransform.Find("tips_go/tipBg");
        ContentTip_txt = mTransform.Find("tips_go/tipBg/ContentTip_txt").GetComponent<UILabel>();

        Button_Plunder_Box = Button_Plunder_go.GetComponent<BoxCollider>();
        Button_Plunder_Sp = Button_Plunder_go.GetComponent<UISprite>();
        yellowBG = ItemBG_go.GetComponent<UISprite>();

        // Taken here, before any ResetPlayerItem call can move the grid, so it records the
        // prefab's own position.
        oldNo1GrdPos = BuffList_grd.transform.localPosition;
        // Default layout: the GR section shows, while the SL section, SLIcon_sp and VIP_sp stay
        // hidden, and the tip stays off until a buff icon is pressed.
        GRTog_go.gameObject.SetActive(true);
        SLTog_go.gameObject.SetActive(false);
        SLIcon_sp.gameObject.SetActive(false);
        VIP_sp.gameObject.SetActive(false);
        tips_go.SetActive(false);
        // The plunder button reacts to clicks, but the buff icons use onPress so the tip can show
        // while held and hide when isPress comes back false.
        UIEventListener.Get(Button_Plunder_go).onClick = OnClick_Plunder;
        UIEventListener.Get(Button_GuiShu_go).onPress = OnClickBuffIcon;
        UIEventListener.Get(Button_ZengYi_go).onPress = OnClickBuffIcon;
        UIEventListener.Get(Button_YuanHu_go).onPress = OnClickBuffIcon;
        UIEventListener.Get(Button_Foe_go).onPress = OnClickBuffIcon;

        // Cached once. Every later check reads live state through this shared object, so it must
        // already exist when the row awakes.
        data = ALDAREX.GameDataMgr.crossBossData;
        iconItem = new InstanceIconItem(UIIcon_go, IconType.Icon_player);

        // Registration makes AllUpdate call ZUpdate, which keeps the attack button in step with
        // changing state. OnDestroy removes the registration again.
        AllUpdate.AddUpdate(this);
    }

    public override void OnDestroy()
    {
        Line_go = null;
        topDoubleBg_go = null;
        ItemBG_go = null;
        Item_go = null;
        GRTog_go = null;
        GRInfoName_txt = null;
        GRInfoNum_txt = null;
        BuffList_grd = null;
        Button_GuiShu_go = null;
        Button_ZengYi_go = null;
        Button_YuanHu_go = null;
        Button_Foe_go = null;
        Button_Plunder_go = null;
        PlunderDes_txt = null;
        sliderDown_go = null;
        selfHP_sp = null;
        helpHP_sp = null;
        SLTog_go = null;
        SLInfoName_txt = null;
        SLInfoNum_txt = null;
        Button_GRGuiShu_go = null;
        UIIcon_go = null;
        VIP_sp = null;
        SLIcon_sp = null;
        ItemRank_txt = null;
        RoleName_txt = null;
        SociatyName_txt = null;
        tips_go = null;
        tipBg = null;
        ContentTip_txt = null;
        Button_Plunder_Box = null;
        Button_Plunder_Sp = null;
        yellowBG = null;
        GRpowerDes_txt = null;
        GRpowerNum_txt = null;

        // Pairs with OnAwake: the icon helper is cleared and the row is removed from AllUpdate, so
        // ZUpdate is no longer called for it.
        iconItem.Clear();
        base.OnDestroy();
        AllUpdate.RemoveUpdate(this);
    }

    public void ResetPlayerItem(CrossBossPlayerData player)
    {
        // Kept for later use: ZUpdate, OnClick_Plunder and OnClickBuffIcon all read this object
        // after the bind.
        this.player = player;

        bool isMe              = player.IsMe;//是否是自己
        // For the local player, the grid is anchored TopRight at no1GrdPos. For anyone else, it
        // returns to the Left pivot and the position saved in OnAwake, so a reused row never keeps
        // the other layout.
        BuffList_grd.pivot     = isMe ? UIWidget.Pivot.TopRight : UIWidget.Pivot.Left;
        BuffList_grd.transform.localPosition = isMe ? no1GrdPos : oldNo1GrdPos;//默认是右对其
        // Example: with isNo1Item false and a player in the same sociaty, the background is
        // yellow. The same player in the first row gets no yellow, because isNo1Item takes
        // precedence.
        yellowBG.enabled       = !isNo1Item && (player.IsOneSociaty || isMe);//第一名不显示黄   氏族相同黄色  或是自己黄色
        topDoubleBg_go.SetActive(isNo1Item);
        // This is only an initial value. SetAttBtnState, run from ZUpdate, calls SetActive on this
        // button again, and in the Error and SelfHelp states it shows the button even for the
        // local player.
        Button_Plunder_go.SetActive(!isMe);
        RoleName_txt.text      = player.roleName;
        SociatyName_txt.text   = player.sociatyName;
        ItemRank_txt.text      = player.rank.ToString();
        Button_GuiShu_go.SetActive(player.IsHaveBossBelong);    //  1箱鼓舞
        Button_ZengYi_go.SetActive(player.isHaveInspireBuff);   //  2利刃增益
        Button_YuanHu_go.SetActive(player.isHaveHelpBuff);      //  3原虎助力

        Button_Foe_go.SetActive(data.foeDic.ContainsKey(player.RoleID));//每次SetLevlItem  都要设置状态  否则复用时会BUG

        // The SetActive calls above change which grid children are active, so the NGUI grid is
        // told to lay them out again; otherwise hidden icons would leave gaps.
        BuffList_grd.repositionNow = true;
        GRInfoName_txt.text     = JSUtil.FormatUIString(4075);
        GRInfoNum_txt.text      = player.score.ToString();
        GRpowerDes_txt.text     = JSUtil.FormatUIString(3806);
        GRpowerNum_txt.text     = JSUtil.FormatIntToString(player.rolePower); 
        // Own HP and help HP are drawn as two separate sprites under sliderDown_go. Their fill and
        // colour both come from CrossBossPlayerData.
        selfHP_sp.fillAmount = player.SelfHpFillAmount();
        selfHP_sp.color      = player.SelfHPColor();
        helpHP_sp.fillAmount = player.HelpHpFillAmount();
        helpHP_sp.color      = player.HelpHPColor();
        // The callback captures this call's player argument and sets the head and frame ids once
        // iconItem applies the player icon type.
        iconItem.SetIconType(() =>
        {
            iconItem.PlayerIcon.InitHeadOrFrame(player.headID, player.headFrameID);
        });
    }

    /// <summary>  攻击 救援    取消救援    </summary>
    private void OnClick_Plunder(GameObject go)
    {
        // With no bound player, the click only shows the generic error text 200096.
        if (player == null)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.TOP_INFO, 0, new object[]{JSUtil.FormatUIString(200096)});
            return;
        }
        
        // Read once before the switch. Both the Plunder and CanHelp branches refuse while the
        // local player is already helping someone, and name that target.
        bool isHelpOhter = data.isHelpOther();//正在帮助别人
        // Each case tests its refusals in order and shows the first that applies as floating text.
        // A request goes out only when every check passes and the matching MsgCrossBoss ResOK flag
        // is true; otherwise the click does nothing. States without a case are ignored.
        switch (player.PlayerState)
        {
            case CrossBossPlayerData.PlunderState.Error:
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.TOP_INFO, 0, new object[]{JSUtil.FormatUIString(200096)});
                break;
            case CrossBossPlayerData.PlunderState.Die:
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.TOP_INFO, 0, new object[]{JSUtil.FormatUIString(200144, new object[]{ player.roleName })});//{0}已死亡不可攻击
                break;
            case CrossBossPlayerData.PlunderState.Plunder:   //攻击  在有救援目标的时候也是攻击
                // Precedence: already helping someone, then the attack cooldown (remaining time
                // from LeftAttPlayerCD), then the plunder request.
                if (isHelpOhter){
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.TOP_INFO, 0, new object[]{JSUtil.FormatUIString(200130, new object[]{ data.GetHelpWhoName(ALDAREX.GameDataMgr.playerData.ID) })});
                }else if(!data.isCanAttOtherPlayer){
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.TOP_INFO, 0, new object[]{JSUtil.FormatUIString(200138, new object[]{ data.LeftAttPlayerCD() })});
                }else{
                    if (MsgCrossBoss.Instance.is16311ResOK)
                        MsgCrossBoss.Instance.ReqPlunderOtherPlayer(player);
                }
                break;
            case CrossBossPlayerData.PlunderState.CanHelp:      //救援
                // Precedence: already helping another player, then someone already helping the
                // local player (named from selfData.helpRoleID), then no help count left, and
                // finally a confirmation dialog.
                if (isHelpOhter)
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.TOP_INFO, 0, new object[]{JSUtil.FormatUIString(200130, new object[]{ data.GetHelpWhoName(ALDAREX.GameDataMgr.playerData.ID) })});
                else if (data.isHaveHelper())
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.TOP_INFO, 0, new object[]{JSUtil.FormatUIString(200152, new object[]{ data.GetWhoHelpName(data.selfData.helpRoleID) })});
                else if(!data.isHaveLeftHelpCount)
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.TOP_INFO, 0, new object[]{JSUtil.FormatUIString(200168)});
                else
                {
                    if (MsgCrossBoss.Instance.is16313ResOK)
                    {
                        // The dialog callback captures a new object holding only RoleID and
                        // roleName. The request sent on confirm therefore carries those two values
                        // even if ResetPlayerItem rebinds the row before the user answers.
                        CrossBossPlayerData helpRole  = new CrossBossPlayerData();
                        helpRole.RoleID   = player.RoleID;
                        helpRole.roleName = player.roleName;                        
                        ALDAREX.FaceCenter.OpenSureAgainFace(JSUtil.FormatUIString(200217), JSUtil.FormatUIString(200218, new object[]{ helpRole.roleName }), JSUtil.FormatUIString(400062), JSUtil.FormatUIString(1006), new Action[]{ () => { MsgCrossBoss.Instance.ReqHelpOtherPlayer(helpRole); } }, false);
                    }
                }
                break;
            case CrossBossPlayerData.PlunderState.OtherHelp:  // 攻击 被人救援中        
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.TOP_INFO, 0, new object[]{JSUtil.FormatUIString(200129, new object[]{ data.GetWhoHelpName(player.helpRoleID), player.roleName })});//{0}正在救援{1}，不可攻击
                break;
            case CrossBossPlayerData.PlunderState.SelfHelp:  // 可以取消帮助
                // Cancelling help is refused while isCanDontHelp is false, and the message shows
                // leftHelpTime.
                if (!data.isCanDontHelp)
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.TOP_INFO, 0, new object[]{JSUtil.FormatUIString(200167, new object[]{ data.leftHelpTime })});
                else
                {
                    if (MsgCrossBoss.Instance.is16321ResOK)
                        MsgCrossBoss.Instance.ReqDontHelpOtherPlayer(player);
                }
                break;
        }
    }

    /// <summary>
    /// Maps the bound player's state to button visibility, collider, tint and label through
    /// ResetButton. It uses the same state and cooldown data that OnClick_Plunder checks.
    /// </summary>
    private void SetAttBtnState()
    {
        if (player == null)
        {
            ResetButton(false, false, false, JSUtil.FormatUIString(200159));
            return;
        }

        // On the local player's own row, the button is hidden for Die, Plunder, CanHelp and
        // OtherHelp, but Error and SelfHelp show it regardless.
        switch (player.PlayerState)
        {
            case CrossBossPlayerData.PlunderState.Error:
                ResetButton(true, false, false, JSUtil.FormatUIString(200159));
                break;
            case CrossBossPlayerData.PlunderState.Die:
                ResetButton(!player.IsMe, false, false,JSUtil.FormatUIString(200160));
                break;
            case CrossBossPlayerData.PlunderState.Plunder:  //可以救援的时候  依然是攻击
                // Example: if the cooldown is over but the local player is helping someone,
                // attState is false. The button shows greyed with no collider, yet the label is
                // 200169, because the label checks only isCanAttOtherPlayer.
                bool attState = (data.isCanAttOtherPlayer && !data.isHelpOther());
                ResetButton(!player.IsMe, attState, attState , data.isCanAttOtherPlayer ? JSUtil.FormatUIString(200169) : JSUtil.FormatUIString(3873, new object[]{ data.LeftAttPlayerCD() }) );
                break;                                                                    
            case CrossBossPlayerData.PlunderState.CanHelp:                              
                // Unlike OnClick_Plunder, enabling here depends on isCanHelpOther and the
                // remaining help count, not on isHelpOther or isHaveHelper.
                bool helpState = data.isCanHelpOther && data.isHaveLeftHelpCount;
                ResetButton(!player.IsMe, helpState, helpState, JSUtil.FormatUIString(200162));
                break;
            case CrossBossPlayerData.PlunderState.OtherHelp:
                ResetButton(!player.IsMe, false, false, JSUtil.FormatUIString(200163));
                break;
            case CrossBossPlayerData.PlunderState.SelfHelp: //救援中  取消救援状态可用
                // The button stays visible either way; only the collider and the white tint depend
                // on whether cancelling is allowed now.
                if (data.isCanDontHelp)
                    ResetButton(true, true, true, JSUtil.FormatUIString(200164));
                else
                    ResetButton(true, false, false, JSUtil.FormatUIString(200164));
                break;
        }
    }

    /// <summary>
    /// Turning the BoxCollider off stops NGUI delivering clicks, so a disabled button never reaches
    /// OnClick_Plunder. The white or black tint is the only visual cue.
    /// </summary>
    private void ResetButton(bool goEnabled, bool boxEnabled, bool colorEnabled,string str)
	{
        Button_Plunder_go.SetActive(goEnabled);
        Button_Plunder_Box.enabled = boxEnabled;
        Button_Plunder_Sp.color = colorEnabled ? Color.white : Color.black;
        PlunderDes_txt.text = str;
    }

    /// <summary>
    /// Runs on each AllUpdate call, because states such as the attack cooldown change without
    /// ResetPlayerItem being called.
    /// </summary>
    public void ZUpdate()
    {
        SetAttBtnState();
    }

    public void OnClickBuffIcon(GameObject go,bool isPress)
    {
        // The tip follows the press: shown on press and hidden on release, with its content
        // rebuilt on each press.
        tips_go.SetActive(isPress);
        if (isPress)
        {            
            // Lines are added in a fixed order, each only if its condition holds:
            // isHaveInspireBuff, IsHaveBossBelong, isHaveHelpBuff, then a foeDic entry. If none
            // apply, the tip shows empty.
            string str = "";
            if (player.isHaveInspireBuff)//伤害
                LinkStr(ref str, 200192, player.InspirePre);
            if (player.IsHaveBossBelong)//BOSS归属奖励
                LinkStr(ref str, 200193, data.personBelongBuffPre);
            if (player.isHaveHelpBuff)//敌方状态未死亡    存在当前HP值 否则已死亡
                LinkStr(ref str, 200194, JSUtil.FormatIntToString(player.HelpLeftHp));
            if (data.foeDic.ContainsKey(player.RoleID))   //仇敌提示
                LinkStr(ref str, 200369, data.GetFoePreByRoleID(player.RoleID));//减伤
            ContentTip_txt.text = str;
        }
    }

    /// <summary>
    /// Appends one formatted line to str in place, adding "\n" only when str already has text, and
    /// also returns the result. Example: "" plus A gives "A", and adding B then gives "A\nB".
    /// </summary>
    private string LinkStr(ref string str,int textStringID, object arg0)
    {
        if (string.IsNullOrEmpty(str))
            str = str + JSUtil.FormatUIString(textStringID, new System.Object[] { arg0 });
        else
            str = str + "\n" + JSUtil.FormatUIString(textStringID, new System.Object[] { arg0 });
        return str;
    }
}
