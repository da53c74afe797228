/*
 * @所有UI界面组件的定义索引
 */


using UnityEngine;











//UI界面控制类，自动生成请勿修改

public class LoginUIPanel : UI.PanelBase
{
    //所有组件索引信息
    #region All Control
    //子物体: /bulltienBtn_go，组件类型: GameObject
    [HideInInspector]
    public GameObject bulltienBtn_go;
    //子物体: /bulltienBtn_go/bulltienDes_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel bulltienDes_txt;
    //子物体: /Label_tip_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel Label_tip_txt;
    //子物体: /Button_selete_area_btn，组件类型: UIButton
    [HideInInspector]
    public UIButton Button_selete_area_btn;
    //子物体: /Button_selete_area_btn/Label_area_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel Label_area_txt;
    //子物体: /Button_selete_area_btn/Label_area_name_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel Label_area_name_txt;
    //子物体: /Button_selete_area_btn/state_sp，组件类型: UISprite
    [HideInInspector]
    public UISprite state_sp;
    //子物体: /Button_login_btn，组件类型: UIButton
    [HideInInspector]
    public UIButton Button_login_btn;
    //子物体: /Input_change_sp，组件类型: UISprite
    [HideInInspector]
    public UISprite Input_change_sp;
    //子物体: /Label_cur_accounts_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel Label_cur_accounts_txt;
    //子物体: /bg_tex，组件类型: UITexture
    [HideInInspector]
    public UITexture bg_tex;
    //子物体: /ClientVer_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel ClientVer_txt;
    //子物体: /login_go，组件类型: GameObject
    [HideInInspector]
    public GameObject login_go;
    //子物体: /login_go/login_sp，组件类型: UISprite
    [HideInInspector]
    public UISprite login_sp;
    //子物体: /login_go/login_sp/loginBtn_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel loginBtn_txt;
    //子物体: /login_go/register_sp，组件类型: UISprite
    [HideInInspector]
    public UISprite register_sp;
    //子物体: /login_go/register_sp/register_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel register_txt;
    //子物体: /login_go/userName/userName_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel userName_txt;
    //子物体: /login_go/password/showPw_sp，组件类型: UISprite
    [HideInInspector]
    public UISprite showPw_sp;
    //子物体: /login_go/password/password_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel password_txt;
    //子物体: /login_go/fastLogin_go，组件类型: GameObject
    [HideInInspector]
    public GameObject fastLogin_go;
    //子物体: /login_go/title_sp，组件类型: UISprite
    [HideInInspector]
    public UISprite title_sp;
    //子物体: /login_go/userCurName_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel userCurName_txt;
    //子物体: /login_go/history_go，组件类型: GameObject
    [HideInInspector]
    public GameObject history_go;
    //子物体: /change_go，组件类型: GameObject
    [HideInInspector]
    public GameObject change_go;
    //子物体: /change_go/change_sp，组件类型: UISprite
    [HideInInspector]
    public UISprite change_sp;
    //子物体: /change_go/loginInfo_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel loginInfo_txt;
    //子物体: /change_go/changePassword_sp，组件类型: UISprite
    [HideInInspector]
    public UISprite changePassword_sp;
    //子物体: /RepairAssetBtn_go，组件类型: GameObject
    [HideInInspector]
    public GameObject RepairAssetBtn_go;
    //子物体: /RepairAssetBtn_go/RepairAssetDes_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel RepairAssetDes_txt;
    //子物体: /historyui_go，组件类型: GameObject
    [HideInInspector]
    public GameObject historyui_go;
    //子物体: /historyui_go/historyAllGroundBg_go，组件类型: GameObject
    [HideInInspector]
    public GameObject historyAllGroundBg_go;
    //子物体: /historyui_go/historyAllGroundBg_go/historyBackground_scrollBar，组件类型: UIScrollBar
    [HideInInspector]
    public UIScrollBar historyBackground_scrollBar;
    //子物体: /historyui_go/historyAllGroundBg_go/history_pn，组件类型: UIPanel
    [HideInInspector]
    public UIPanel history_pn;
    //子物体: /historyui_go/historyAllGroundBg_go/history_pn/historyItem_go，组件类型: GameObject
    [HideInInspector]
    public GameObject historyItem_go;
    //子物体: /historyui_go/historyAllGroundBg_go/history_pn/historyItem_go/itembg_go，组件类型: GameObject
    [HideInInspector]
    public GameObject itembg_go;
    //子物体: /historyui_go/historyAllGroundBg_go/history_pn/historyItem_go/historyAcc_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel historyAcc_txt;
    //子物体: /historyui_go/historyAllGroundBg_go/history_pn/historyPanelbg_go，组件类型: GameObject
    [HideInInspector]
    public GameObject historyPanelbg_go;
    //子物体: /historyui_go/historyAllGroundBg_go/history_pn/historyPanelbg_go/history_grd，组件类型: UIGrid
    [HideInInspector]
    public UIGrid history_grd;
    //子物体: /historyui_go/zhezhao_go，组件类型: GameObject
    [HideInInspector]
    public GameObject zhezhao_go;
    //子物体: /UserAgreement_PrivacyPolicy_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel UserAgreement_PrivacyPolicy_txt;
    //子物体: /UserAgreement_PrivacyPolicy_txt/userAPP_sp，组件类型: UISprite
    [HideInInspector]
    public UISprite userAPP_sp;
    //子物体: /UserAgreement_PrivacyPolicy_txt/userAPP_sp/userAPPg_sp，组件类型: UISprite
    [HideInInspector]
    public UISprite userAPPg_sp;
    //子物体: /AccountInfor_go，组件类型: GameObject
    [HideInInspector]
    public GameObject AccountInfor_go;
    //子物体: /AccountInfor_go/Obj_Registered_go，组件类型: GameObject
    [HideInInspector]
    public GameObject Obj_Registered_go;
    //子物体: /AccountInfor_go/Obj_Registered_go/Sprite_RegUserName/Label_RegUserName_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel Label_RegUserName_txt;
    //子物体: /AccountInfor_go/Obj_Registered_go/Sprite_Password/Sprite_RegShowPw_sp，组件类型: UISprite
    [HideInInspector]
    public UISprite Sprite_RegShowPw_sp;
    //子物体: /AccountInfor_go/Obj_Registered_go/Sprite_Password/Lable_RegPassword_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel Lable_RegPassword_txt;
    //子物体: /AccountInfor_go/Obj_Registered_go/Sprite_RegNumber_sp，组件类型: UISprite
    [HideInInspector]
    public UISprite Sprite_RegNumber_sp;
    //子物体: /AccountInfor_go/Obj_Registered_go/Sprite_RegNumber_sp/Label_RegNumber_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel Label_RegNumber_txt;
    //子物体: /AccountInfor_go/Obj_Registered_go/Sprite_RegVerification_sp，组件类型: UISprite
    [HideInInspector]
    public UISprite Sprite_RegVerification_sp;
    //子物体: /AccountInfor_go/Obj_Registered_go/Sprite_RegVerification_sp/Sprite_RegVerification_sp/Label_VerificationTime_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel Label_VerificationTime_txt;
    //子物体: /AccountInfor_go/Obj_Registered_go/Sprite_RegVerification_sp/Lable_RegVerification_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel Lable_RegVerification_txt;
    //子物体: /AccountInfor_go/Obj_Registered_go/NewRegistered_sp，组件类型: UISprite
    [HideInInspector]
    public UISprite NewRegistered_sp;
    //子物体: /AccountInfor_go/Obj_Registered_go/NewRegistered_sp/NewRegistered_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel NewRegistered_txt;
    //子物体: /AccountInfor_go/Obj_Registered_go/ReturnLogin_sp，组件类型: UISprite
    [HideInInspector]
    public UISprite ReturnLogin_sp;
    //子物体: /AccountInfor_go/Obj_Registered_go/ReturnLogin_sp/ReturnLogin_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel ReturnLogin_txt;
    //子物体: /AccountInfor_go/Obj_Registered_go/NewFastLogin_go，组件类型: GameObject
    [HideInInspector]
    public GameObject NewFastLogin_go;
    //子物体: /AccountInfor_go/Obj_PhoneBind_go，组件类型: GameObject
    [HideInInspector]
    public GameObject Obj_PhoneBind_go;
    //子物体: /AccountInfor_go/Obj_PhoneBind_go/Sprite_PhoneBindNum/Label_PhoneBindNum_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel Label_PhoneBindNum_txt;
    //子物体: /AccountInfor_go/Obj_PhoneBind_go/Sprite_BindVerification/Sprite_BindVerification_sp，组件类型: UISprite
    [HideInInspector]
    public UISprite Sprite_BindVerification_sp;
    //子物体: /AccountInfor_go/Obj_PhoneBind_go/Sprite_BindVerification/Sprite_BindVerification_sp/Label_BindVerification_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel Label_BindVerification_txt;
    //子物体: /AccountInfor_go/Obj_PhoneBind_go/Sprite_BindVerification/Lable_BindVerification_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel Lable_BindVerification_txt;
    //子物体: /AccountInfor_go/Obj_PhoneBind_go/Determine_sp，组件类型: UISprite
    [HideInInspector]
    public UISprite Determine_sp;
    //子物体: /AccountInfor_go/Obj_PhoneBind_go/Determine_sp/Determine_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel Determine_txt;
    //子物体: /AccountInfor_go/Obj_PhoneBind_go/NewUserCurName_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel NewUserCurName_txt;
    #endregion
    //窗体初始化的时候调用，只在窗体创建的时候调用一次
    public override void OnAwake(GameObject viewGO)
    {
        // The base call runs before any lookup; every Find below goes through mTransform, so that
        // transform must already refer to the panel's root when these lines run. Each path is
        // relative to it and has no leading slash, unlike the paths in the field comments above.
        base.OnAwake(viewGO);
        // Transform.Find returns null when no child matches the path. A renamed or moved node
        // therefore makes .gameObject throw a NullReferenceException here, and OnAwake stops with
        // every later field still unassigned.
        this.bulltienBtn_go = mTransform.Find("bulltienBtn_go").gameObject;
        // Each child is found by its full path from the root, not through the parent field set
        // just above. Renaming a parent node in the hierarchy means editing every path string that
        // passes through it.
        this.bulltienDes_txt = mTransform.Find("bulltienBtn_go/bulltienDes_txt").GetComponent<UILabel>();
        // GetComponent fails differently from the .gameObject lines. If the node exists but
        // carries no UILabel, nothing is thrown here and the field is simply left null, so the
        // fault only shows where the label is first used.
        this.Label_tip_txt = mTransform.Find("Label_tip_txt").GetComponent<UILabel>();
        // Find compares node names exactly, so the spelling in the path string has to match the
        // node as it stands. Changing the spelling in only the field name or only the path breaks
        // nothing at compile time but breaks this lookup at run time.
        this.Button_selete_area_btn = mTransform.Find("Button_selete_area_btn").GetComponent<UIButton>();
        this.Label_area_txt = mTransform.Find("Button_selete_area_btn/Label_area_txt").GetComponent<UILabel>();
        this.Label_area_name_txt = mTransform.Find("Button_selete_area_btn/Label_area_name_txt").GetComponent<UILabel>();
        // The area button is itself a path prefix. Its three children, two labels and this sprite,
        // are each reached with the full "Button_selete_area_btn/..." path.
        this.state_sp = mTransform.Find("Button_selete_area_btn/state_sp").GetComponent<UISprite>();
        this.Button_login_btn = mTransform.Find("Button_login_btn").GetComponent<UIButton>();
        this.Input_change_sp = mTransform.Find("Input_change_sp").GetComponent<UISprite>();
        this.Label_cur_accounts_txt = mTransform.Find("Label_cur_accounts_txt").GetComponent<UILabel>();
        this.bg_tex = mTransform.Find("bg_tex").GetComponent<UITexture>();
        this.ClientVer_txt = mTransform.Find("ClientVer_txt").GetComponent<UILabel>();
        // login_go is taken as a bare GameObject, so only its presence is checked. The eleven
        // lookups after it all start with the "login_go/" prefix and fail together if that node is
        // renamed.
        this.login_go = mTransform.Find("login_go").gameObject;
        this.login_sp = mTransform.Find("login_go/login_sp").GetComponent<UISprite>();
        this.loginBtn_txt = mTransform.Find("login_go/login_sp/loginBtn_txt").GetComponent<UILabel>();
        this.register_sp = mTransform.Find("login_go/register_sp").GetComponent<UISprite>();
        this.register_txt = mTransform.Find("login_go/register_sp/register_txt").GetComponent<UILabel>();
        // The path passes through a userName node that has no field of its own. It only has to
        // exist so the label beneath it can be reached; the password node on the next two lines
        // works the same way.
        this.userName_txt = mTransform.Find("login_go/userName/userName_txt").GetComponent<UILabel>();
        this.showPw_sp = mTransform.Find("login_go/password/showPw_sp").GetComponent<UISprite>();
        this.password_txt = mTransform.Find("login_go/password/password_txt").GetComponent<UILabel>();
        // fastLogin_go and history_go in this group are stored as GameObjects, so no component is
        // required on them. Code that needs a component from them has to fetch it itself.
        this.fastLogin_go = mTransform.Find("login_go/fastLogin_go").gameObject;
        this.title_sp = mTransform.Find("login_go/title_sp").GetComponent<UISprite>();
        this.userCurName_txt = mTransform.Find("login_go/userCurName_txt").GetComponent<UILabel>();
        this.history_go = mTransform.Find("login_go/history_go").gameObject;
        // change_go is the root of a small branch. The three lookups after it repeat its name as
        // the first path segment.
        this.change_go = mTransform.Find("change_go").gameObject;
        this.change_sp = mTransform.Find("change_go/change_sp").GetComponent<UISprite>();
        this.loginInfo_txt = mTransform.Find("change_go/loginInfo_txt").GetComponent<UILabel>();
        this.changePassword_sp = mTransform.Find("change_go/changePassword_sp").GetComponent<UISprite>();
        // The repair node is stored as a GameObject with no UIButton fetched. Only its child label
        // is read as a component.
        this.RepairAssetBtn_go = mTransform.Find("RepairAssetBtn_go").gameObject;
        this.RepairAssetDes_txt = mTransform.Find("RepairAssetBtn_go/RepairAssetDes_txt").GetComponent<UILabel>();
        // historyui_go heads the deepest branch of the panel, with paths running up to five
        // segments below the root. A rename of any intermediate node breaks every lookup beneath
        // it, while zhezhao_go depends only on historyui_go itself.
        this.historyui_go = mTransform.Find("historyui_go").gameObject;
        this.historyAllGroundBg_go = mTransform.Find("historyui_go/historyAllGroundBg_go").gameObject;
        this.historyBackground_scrollBar = mTransform.Find("historyui_go/historyAllGroundBg_go/historyBackground_scrollBar").GetComponent<UIScrollBar>();
        // history_pn is read as a UIPanel and also serves as a path segment for the four lookups
        // after it. historyBackground_scrollBar sits beside it under historyAllGroundBg_go, not
        // inside it.
        this.history_pn = mTransform.Find("historyui_go/historyAllGroundBg_go/history_pn").GetComponent<UIPanel>();
        // When several siblings share a name, Find yields only one of them. Each name on these
        // paths therefore needs to be unique among its siblings for the right node to be cached.
        this.historyItem_go = mTransform.Find("historyui_go/historyAllGroundBg_go/history_pn/historyItem_go").gameObject;
        this.itembg_go = mTransform.Find("historyui_go/historyAllGroundBg_go/history_pn/historyItem_go/itembg_go").gameObject;
        // historyAcc_txt and itembg_go are both children of historyItem_go. Their fields point
        // into that single node's subtree, not into any other object built from it.
        this.historyAcc_txt = mTransform.Find("historyui_go/historyAllGroundBg_go/history_pn/historyItem_go/historyAcc_txt").GetComponent<UILabel>();
        this.historyPanelbg_go = mTransform.Find("historyui_go/historyAllGroundBg_go/history_pn/historyPanelbg_go").gameObject;
        // history_grd is the only UIGrid on this panel. It is nested under historyPanelbg_go
        // inside history_pn, six segments from the root.
        this.history_grd = mTransform.Find("historyui_go/historyAllGroundBg_go/history_pn/historyPanelbg_go/history_grd").GetComponent<UIGrid>();
        // zhezhao_go sits directly under historyui_go, beside historyAllGroundBg_go rather than
        // inside it, so its path is only two segments long.
        this.zhezhao_go = mTransform.Find("historyui_go/zhezhao_go").gameObject;
        // This node is used both as a UILabel and as the parent of userAPP_sp. userAPP_sp's own
        // child userAPPg_sp is reached with a single three-segment path.
        this.UserAgreement_PrivacyPolicy_txt = mTransform.Find("UserAgreement_PrivacyPolicy_txt").GetComponent<UILabel>();
        this.userAPP_sp = mTransform.Find("UserAgreement_PrivacyPolicy_txt/userAPP_sp").GetComponent<UISprite>();
        this.userAPPg_sp = mTransform.Find("UserAgreement_PrivacyPolicy_txt/userAPP_sp/userAPPg_sp").GetComponent<UISprite>();
        // AccountInfor_go has two branches, Obj_Registered_go and Obj_PhoneBind_go. Every field
        // assigned from here to the end of the method belongs to one of them.
        this.AccountInfor_go = mTransform.Find("AccountInfor_go").gameObject;
        this.Obj_Registered_go = mTransform.Find("AccountInfor_go/Obj_Registered_go").gameObject;
        // Sprite_RegUserName and Sprite_Password are only path segments with no fields. They must
        // still exist under Obj_Registered_go for the labels and sprite beneath them to be found.
        this.Label_RegUserName_txt = mTransform.Find("AccountInfor_go/Obj_Registered_go/Sprite_RegUserName/Label_RegUserName_txt").GetComponent<UILabel>();
        this.Sprite_RegShowPw_sp = mTransform.Find("AccountInfor_go/Obj_Registered_go/Sprite_Password/Sprite_RegShowPw_sp").GetComponent<UISprite>();
        // The Lable_ spelling is kept in both the field and the node name. Because Find matches
        // names exactly, the path string must keep it too.
        this.Lable_RegPassword_txt = mTransform.Find("AccountInfor_go/Obj_Registered_go/Sprite_Password/Lable_RegPassword_txt").GetComponent<UILabel>();
        this.Sprite_RegNumber_sp = mTransform.Find("AccountInfor_go/Obj_Registered_go/Sprite_RegNumber_sp").GetComponent<UISprite>();
        this.Label_RegNumber_txt = mTransform.Find("AccountInfor_go/Obj_Registered_go/Sprite_RegNumber_sp/Label_RegNumber_txt").GetComponent<UILabel>();
        this.Sprite_RegVerification_sp = mTransform.Find("AccountInfor_go/Obj_Registered_go/Sprite_RegVerification_sp").GetComponent<UISprite>();
        this.Sprite_RegVerification_sp = mTransform.Find("AccountInfor_go/Obj_Registered_go/Sprite_RegVerification_sp/Sprite_RegVerification_sp").GetComponent<UISprite>();
        this.Label_VerificationTime_txt = mTransform.Find("AccountInfor_go/Obj_Registered_go/Sprite_RegVerification_sp/Sprite_RegVerification_sp/Label_VerificationTime_txt").GetComponent<UILabel>();
        this.Lable_RegVerification_txt = mTransform.Find("AccountInfor_go/Obj_Registered_go/Sprite_RegVerification_sp/Lable_RegVerification_txt").GetComponent<UILabel>();
        // The NewRegistered and ReturnLogin pairs follow the same pattern. A sprite is read first,
        // then the label inside it, each by its full path.
        this.NewRegistered_sp = mTransform.Find("AccountInfor_go/Obj_Registered_go/NewRegistered_sp").GetComponent<UISprite>();
        this.NewRegistered_txt = mTransform.Find("AccountInfor_go/Obj_Registered_go/NewRegistered_sp/NewRegistered_txt").GetComponent<UILabel>();
        this.ReturnLogin_sp = mTransform.Find("AccountInfor_go/Obj_Registered_go/ReturnLogin_sp").GetComponent<UISprite>();
        this.ReturnLogin_txt = mTransform.Find("AccountInfor_go/Obj_Registered_go/ReturnLogin_sp/ReturnLogin_txt").GetComponent<UILabel>();
        // NewFastLogin_go is the last node under Obj_Registered_go. It is stored as a GameObject,
        // so only its presence is required.
        this.NewFastLogin_go = mTransform.Find("AccountInfor_go/Obj_Registered_go/NewFastLogin_go").gameObject;
        // Obj_PhoneBind_go is the second branch. The seven lookups after it all begin with
        // "AccountInfor_go/Obj_PhoneBind_go/".
        this.Obj_PhoneBind_go = mTransform.Find("AccountInfor_go/Obj_PhoneBind_go").gameObject;
        this.Label_PhoneBindNum_txt = mTransform.Find("AccountInfor_go/Obj_PhoneBind_go/Sprite_PhoneBindNum/Label_PhoneBindNum_txt").GetComponent<UILabel>();
        // Sprite_BindVerification (no suffix) is a bare path segment, while
        // Sprite_BindVerification_sp inside it is read as a UISprite and parents
        // Label_BindVerification_txt. Lable_BindVerification_txt sits beside that sprite. These
        // names differ only by suffix or by Label/Lable, so paths must be copied with care.
        this.Sprite_BindVerification_sp = mTransform.Find("AccountInfor_go/Obj_PhoneBind_go/Sprite_BindVerification/Sprite_BindVerification_sp").GetComponent<UISprite>();
        this.Label_BindVerification_txt = mTransform.Find("AccountInfor_go/Obj_PhoneBind_go/Sprite_BindVerification/Sprite_BindVerification_sp/Label_BindVerification_txt").GetComponent<UILabel>();
        this.Lable_BindVerification_txt = mTransform.Find("AccountInfor_go/Obj_PhoneBind_go/Sprite_BindVerification/Lable_BindVerification_txt").GetComponent<UILabel>();
        this.Determine_sp = mTransform.Find("AccountInfor_go/Obj_PhoneBind_go/Determine_sp").GetComponent<UISprite>();
        this.Determine_txt = mTransform.Find("AccountInfor_go/Obj_PhoneBind_go/Determine_sp/Determine_txt").GetComponent<UILabel>();
        // OnAwake ends here having only cached references. No listeners, text or visibility are
        // set in this method.
        this.NewUserCurName_txt = mTransform.Find("AccountInfor_go/Obj_PhoneBind_go/NewUserCurName_txt").GetComponent<UILabel>();



    }
    //窗体销毁的时候调用，只在窗体销毁的时候调用一次
    public override void OnDestroy()
    {
        // The base call runs first, then the references are cleared. Setting a field to null does
        // not destroy the GameObject or component it pointed to; it only stops this instance from
        // holding it, and any later access through these fields throws.
        base.OnDestroy();
        // This list mirrors the assignments in OnAwake in the same order. A node added to the
        // panel needs a field, a Find line there and a null line here, or this instance keeps
        // holding its reference after destruction.
        bulltienBtn_go = null;
        bulltienDes_txt = null;
        Label_tip_txt = null;
        Button_selete_area_btn = null;
        Label_area_txt = null;
        Label_area_name_txt = null;
        state_sp = null;
        Button_login_btn = null;
        Input_change_sp = null;
        Label_cur_accounts_txt = null;
        bg_tex = null;
        ClientVer_txt = null;
        // Clearing a parent field such as login_go does not clear the fields of its children. Each
        // child reference has its own line.
        login_go = null;
        login_sp = null;
        loginBtn_txt = null;
        register_sp = null;
        register_txt = null;
        userName_txt = null;
        showPw_sp = null;
        password_txt = null;
        fastLogin_go = null;
        title_sp = null;
        userCurName_txt = null;
        history_go = null;
        change_go = null;
        change_sp = null;
        loginInfo_txt = null;
        changePassword_sp = null;
        RepairAssetBtn_go = null;
        RepairAssetDes_txt = null;
        // The history branch is cleared field by field, from historyui_go down to zhezhao_go,
        // matching the order of its lookups.
        historyui_go = null;
        historyAllGroundBg_go = null;
        historyBackground_scrollBar = null;
        history_pn = null;
        historyItem_go = null;
        itembg_go = null;
        historyAcc_txt = null;
        historyPanelbg_go = null;
        history_grd = null;
        zhezhao_go = null;
        UserAgreement_PrivacyPolicy_txt = null;
        userAPP_sp = null;
        userAPPg_sp = null;
        // From here down, the fields belong to the two branches under AccountInfor_go.
        AccountInfor_go = null;
        Obj_Registered_go = null;
        Label_RegUserName_txt = null;
        Sprite_RegShowPw_sp = null;
        Lable_RegPassword_txt = null;
        Sprite_RegNumber_sp = null;
        Label_RegNumber_txt = null;
        Sprite_RegVerification_sp = null;
        Sprite_RegVerification_sp = null;
        Label_VerificationTime_txt = null;
        Lable_RegVerification_txt = null;
        NewRegistered_sp = null;
        NewRegistered_txt = null;
        ReturnLogin_sp = null;
        ReturnLogin_txt = null;
        NewFastLogin_go = null;
        Obj_PhoneBind_go = null;
        Label_PhoneBindNum_txt = null;
        Sprite_BindVerification_sp = null;
        Label_BindVerification_txt = null;
        Lable_BindVerification_txt = null;
        Determine_sp = null;
        Determine_txt = null;
        // This is the last reference cleared. Nothing else is released or unsubscribed in this
        // method.
        NewUserCurName_txt = null;

    }
    //以下为用户代码部分，重新生成代码不会被覆盖
    #region UserCode

    #endregion
}
