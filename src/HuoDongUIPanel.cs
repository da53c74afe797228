/// <summary>
/// Keeps typed references to the labels, sprites, widgets, panels and GameObjects of one panel
/// view, grouped by the top-level child each belongs to, such as yueKa_go, vip_go, expense_go and
/// Recharge_go. The fields carry HideInInspector, so they are hidden from the Unity Inspector and
/// are not wired by hand. OnAwake runs base.OnAwake first and then resolves the fields one by one
/// with mTransform.Find on a slash-separated path, taking either .gameObject or GetComponent of the
/// expected type. OnDestroy runs base.OnDestroy and then sets the fields back to null in the order
/// OnAwake assigned them. The class holds no behaviour beyond this, so the fields are meaningful
/// only between those two calls, and any node renamed or moved in the view hierarchy must be
/// matched by editing its path string here.
/// </summary>
public class HuoDongUIPanel : UI.PanelBase
{
    /// <summary>
    /// Root of the yueKa_go subtree, found directly under mTransform. The fields from
    /// PT_huoDeYuanBao_txt through Button_GoEveryDay_sp are all looked up beneath it, mostly
    /// through the intermediate nodes puTong and chaoZhi, which appear only inside path strings and
    /// have no field of their own.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject yueKa_go;

    /// <summary>
    /// PT_ fields are resolved under yueKa_go/puTong, and the CZ_ fields further down use parallel
    /// leaf names under yueKa_go/chaoZhi. For example, yueKa_go/puTong/PT_tianShu_txt and
    /// yueKa_go/chaoZhi/CZ_tianShu_txt differ only in the middle segment and the prefix.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UILabel PT_huoDeYuanBao_txt;

    [UnityEngine.HideInInspector]
    public UILabel PT_tianShu_txt;

    [UnityEngine.HideInInspector]
    public UILabel PT_yuanBao_txt;

    [UnityEngine.HideInInspector]
    public UILabel PT_huaFei_txt;

    /// <summary>
    /// The button sprite and its caption are stored as two separate members: this one starts with
    /// Btn_ and the caption field with lowercase btn_. The caption is found as a child of this
    /// sprite's node, so its path contains the sprite name and stops resolving if that node is
    /// renamed.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UISprite Btn_PTLingQu_sp;

    [UnityEngine.HideInInspector]
    public UILabel btn_PTLingQu_txt;

    /// <summary>
    /// The field names here are spelled Btn_PTgouMai_sp and btn_PTGouMai_txt, with a different
    /// capital in each, so search for them by exact spelling. The caption path runs through the
    /// sprite node, as in the Btn_PTLingQu_sp pair above.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UISprite Btn_PTgouMai_sp;

    [UnityEngine.HideInInspector]
    public UILabel btn_PTGouMai_txt;

    /// <summary>
    /// Resolved directly under yueKa_go/puTong, as a sibling of the two buttons rather than inside
    /// either of them.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UILabel PT_jinRiShengYu_txt;

    /// <summary>
    /// Kept as a GameObject rather than a component, so OnAwake reads .gameObject from the found
    /// Transform instead of calling GetComponent. Its chaoZhi counterpart is Btn_YanChang2_go,
    /// where the two blocks are told apart by a trailing digit instead of the PT_/CZ_ prefix.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Btn_YanChang_go;

    /// <summary>
    /// Here CZ_ marks the chaoZhi block under yueKa_go. CZ_Btn_gouMai_sp further down uses the same
    /// prefix but is resolved under chengZhangJiJin_go, so the prefix alone does not tell which
    /// subtree a field comes from; the path string in OnAwake does.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UILabel CZ_huoDeYuanBao_txt;

    [UnityEngine.HideInInspector]
    public UILabel CZ_tianShu_txt;

    [UnityEngine.HideInInspector]
    public UILabel CZ_yuanBao_txt;

    [UnityEngine.HideInInspector]
    public UILabel CZ_huaFei_txt;

    /// <summary>
    /// As in the puTong block, the caption btn_CZLingQu_txt is looked up as a child of this
    /// sprite's node, so both paths depend on the sprite keeping its name.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UISprite Btn_CZLingQu_sp;

    [UnityEngine.HideInInspector]
    public UILabel btn_CZLingQu_txt;

    /// <summary>
    /// The sprite and caption names here differ in the case of the letter after CZ (gouMai against
    /// GouMai), so match them by exact spelling when searching.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UISprite Btn_CZgouMai_sp;

    [UnityEngine.HideInInspector]
    public UILabel btn_CZGouMai_txt;

    [UnityEngine.HideInInspector]
    public UILabel CZ_jinRiShengYu_txt;

    /// <summary>
    /// The chaoZhi counterpart of Btn_YanChang_go, also stored as a GameObject through .gameObject.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Btn_YanChang2_go;

    /// <summary>
    /// Sits directly under yueKa_go, outside both puTong and chaoZhi, so it is the one yueKa_go
    /// field that belongs to neither block.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UISprite Button_GoEveryDay_sp;

    /// <summary>
    /// Root of the receiveStrengthAndEnergy_go subtree. Its reward sprites are reached through the
    /// node Obj_rewards and its background sprite through the node Bg; neither node is kept as a
    /// field.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject receiveStrengthAndEnergy_go;

    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Button_receive_go;

    [UnityEngine.HideInInspector]
    public UILabel Label_receive_tip_txt;

    /// <summary>
    /// The strength sprite and the energy sprite below each have their value label as a child node,
    /// so each label path runs through its sprite, for example
    /// Obj_rewards/Sprite_strength_sp/Label_strength_txt.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UISprite Sprite_strength_sp;

    [UnityEngine.HideInInspector]
    public UILabel Label_strength_txt;

    [UnityEngine.HideInInspector]
    public UISprite Sprite_energy_sp;

    [UnityEngine.HideInInspector]
    public UILabel Label_energy_txt;

    /// <summary>
    /// Found under receiveStrengthAndEnergy_go/Bg. Bg is written with a capital here, while the
    /// vip_go, chengZhangJiJin_go, expense_go and Recharge_go background paths use lowercase bg;
    /// keep each spelling exactly as it appears in its path.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UISprite Sprite_strengthAndEnergy_sp;

    /// <summary>
    /// Root of the vip_go subtree. Its list comes as a three-level chain, Obj_VIPLB_go containing
    /// Panel_VIPLB_pn containing Grid_VIPLB_go, and each level is stored as its own field.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject vip_go;

    /// <summary>
    /// Btn_meiRi_sp and Btn_meiZhou_sp are sibling button sprites directly under vip_go; unlike the
    /// yueKa_go buttons, no caption label is stored for them.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UISprite Btn_meiRi_sp;

    [UnityEngine.HideInInspector]
    public UISprite Btn_meiZhou_sp;

    [UnityEngine.HideInInspector]
    public UILabel TS_songFuLi_txt;

    [UnityEngine.HideInInspector]
    public UILabel TS_lingQu_txt;

    /// <summary>
    /// Each level of this chain is resolved with a full path from mTransform, not relative to the
    /// field above it, so renaming Obj_VIPLB_go means editing three path strings.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Obj_VIPLB_go;

    [UnityEngine.HideInInspector]
    public UIPanel Panel_VIPLB_pn;

    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Grid_VIPLB_go;

    /// <summary>
    /// Found under vip_go/bg, a node that has no field of its own.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UISprite bg_sp;

    /// <summary>
    /// Root of the xiaoECHongZhi_go subtree. AgainRechange_go is a child that holds
    /// chongZhiYuanBao_txt, while chongZhiXinXi_txt sits directly under the root.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject xiaoECHongZhi_go;

    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject AgainRechange_go;

    [UnityEngine.HideInInspector]
    public UILabel chongZhiYuanBao_txt;

    [UnityEngine.HideInInspector]
    public UILabel chongZhiXinXi_txt;

    /// <summary>
    /// There are three numbered icon widgets, each typed as the base UIWidget, and each has a
    /// quantity label as its child. The widgets use the prefix XECZ_ and their labels the shorter
    /// XE_, so XECZ_InsIcon_2_inicon pairs with XE_shuLiang_2_txt.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UIWidget XECZ_InsIcon_1_inicon;

    [UnityEngine.HideInInspector]
    public UILabel XE_shuLiang_1_txt;

    [UnityEngine.HideInInspector]
    public UIWidget XECZ_InsIcon_2_inicon;

    [UnityEngine.HideInInspector]
    public UILabel XE_shuLiang_2_txt;

    [UnityEngine.HideInInspector]
    public UIWidget XECZ_InsIcon_3_inicon;

    [UnityEngine.HideInInspector]
    public UILabel XE_shuLiang_3_txt;
    
    /// <summary>
    /// The two action button sprites of xiaoECHongZhi_go; no caption labels are stored for them.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UISprite XECZ_Btn_lingQu_sp;

    [UnityEngine.HideInInspector]
    public UISprite XECZ_Btn_chongzhi_sp;

    /// <summary>
    /// Five numbered sprites directly under xiaoECHongZhi_go. They are held as separate fields
    /// numbered 1 to 5, not in an array, so each one is reached only by its own field name.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UISprite baoXiang_1_sp;

    [UnityEngine.HideInInspector]
    public UISprite baoXiang_2_sp;

    [UnityEngine.HideInInspector]
    public UISprite baoXiang_3_sp;

    [UnityEngine.HideInInspector]
    public UISprite baoXiang_4_sp;

    [UnityEngine.HideInInspector]
    public UISprite baoXiang_5_sp;

    /// <summary>
    /// Label directly under xiaoECHongZhi_go.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UILabel XECZ_chiXuShiJie_txt;

    /// <summary>
    /// Spelled XECZJingDuTiao_sp with no underscore after XECZ, unlike the other XECZ_ fields; the
    /// path uses the same spelling.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UISprite XECZJingDuTiao_sp;

    /// <summary>
    /// Widget that holds three things: the label daoJuBaoXiang_txt and the three taozhuang
    /// GameObjects declared below, all found as its children.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UIWidget daoJuBaoXiang_inicon;

    [UnityEngine.HideInInspector]
    public UILabel daoJuBaoXiang_txt;

    /// <summary>
    /// taozhuang_zi_go, taozhuang_huang_go and taozhuang_hong_go are sibling GameObjects under
    /// daoJuBaoXiang_inicon and are stored through .gameObject.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject taozhuang_zi_go;

    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject taozhuang_huang_go;

    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject taozhuang_hong_go;

    /// <summary>
    /// Root of the chengZhangJiJin_go subtree. It has the same list shape as vip_go: Obj_CZJJ_go
    /// containing Panel_CZJJ_pn containing Grid_CZJJ_go, each stored as its own field.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject chengZhangJiJin_go;

    /// <summary>
    /// Background sprite found under chengZhangJiJin_go/bg.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UISprite czjjbg_sp;

    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Obj_CZJJ_go;

    [UnityEngine.HideInInspector]
    public UIPanel Panel_CZJJ_pn;

    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Grid_CZJJ_go;

    /// <summary>
    /// CZ_Btn_gouMai_sp and yiGouMai_sp are sibling sprites directly under chengZhangJiJin_go.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UISprite CZ_Btn_gouMai_sp;

    [UnityEngine.HideInInspector]
    public UISprite yiGouMai_sp;

    /// <summary>
    /// xiaoHao_txt and huoDe_txt are plain labels directly under chengZhangJiJin_go.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UILabel xiaoHao_txt;

    [UnityEngine.HideInInspector]
    public UILabel huoDe_txt;

    /// <summary>
    /// Container GameObject for the two labels tiaoJian_txt and dangQianDengJi_txt, which are found
    /// as its children.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject gouMaiTiaoJian_go;

    [UnityEngine.HideInInspector]
    public UILabel tiaoJian_txt;

    [UnityEngine.HideInInspector]
    public UILabel dangQianDengJi_txt;

    /// <summary>
    /// Container GameObject for yiLing_txt and daiLing_txt, which are found as its children.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject lingQuZhuangTai_go;

    [UnityEngine.HideInInspector]
    public UILabel yiLing_txt;

    [UnityEngine.HideInInspector]
    public UILabel daiLing_txt;

    /// <summary>
    /// huoDeHH_txt, jiazhiHH_txt and convertPrice_txt are labels resolved directly under
    /// chengZhangJiJin_go.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UILabel huoDeHH_txt;

    [UnityEngine.HideInInspector]
    public UILabel jiazhiHH_txt;

    [UnityEngine.HideInInspector]
    public UILabel convertPrice_txt;

    /// <summary>
    /// Found under ToggleObj, a top-level node with no field of its own. Toggle_warp is the
    /// MUIWrapContent component on a child of this panel.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UIPanel Toggle_pn;

    /// <summary>
    /// Holds a MUIWrapContent component; this class only stores the reference and does not call it.
    /// </summary>
    [UnityEngine.HideInInspector]
    public MUIWrapContent Toggle_warp;

    /// <summary>
    /// Root of the Others_go subtree. Info_pn and Info_warp repeat the Toggle_pn and Toggle_warp
    /// pairing of panel plus MUIWrapContent, here under Others_go/InfoObj.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Others_go;

    [UnityEngine.HideInInspector]
    public UIPanel Info_pn;

    [UnityEngine.HideInInspector]
    public MUIWrapContent Info_warp;

    /// <summary>
    /// Resolved under Others_go/InfoObj beside Info_pn, rather than under a bg node as the other
    /// background sprites are.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UISprite othersbg_sp;

    [UnityEngine.HideInInspector]
    public UILabel OthersTimer_txt;

    /// <summary>
    /// The node is spelled commom01_go while its label is Label_Common01_txt. The path strings use
    /// these spellings exactly, so keep them as written.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject commom01_go;

    [UnityEngine.HideInInspector]
    public UILabel Label_Common01_txt;

    /// <summary>
    /// Label_YuBiJump_txt and Sprite_itemIcon_sp are further children of commom01_go, siblings of
    /// Label_Common01_txt.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UILabel Label_YuBiJump_txt;

    [UnityEngine.HideInInspector]
    public UISprite Sprite_itemIcon_sp;

    /// <summary>
    /// Root of the ShuangBeiFuBen_go subtree, with one GameObject child sbfbBtn_go and two labels.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject ShuangBeiFuBen_go;

    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject sbfbBtn_go;

    [UnityEngine.HideInInspector]
    public UILabel sbfb_txt;

    [UnityEngine.HideInInspector]
    public UILabel Label_Introduction_txt;

    /// <summary>
    /// Root of the ShuangBeiDiaoLuo_go subtree, with two labels and the GameObject sbdlBtn_go
    /// directly beneath it.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject ShuangBeiDiaoLuo_go;

    [UnityEngine.HideInInspector]
    public UILabel sbdlTimer_txt;

    [UnityEngine.HideInInspector]
    public UILabel sbdlContent_txt;

    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject sbdlBtn_go;

    /// <summary>
    /// Root of the jihuoma_go subtree. It holds an input field, that field's label as its child,
    /// and a separate button component as a sibling.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject jihuoma_go;

    /// <summary>
    /// Typed as UIInput; NameInput_txt is looked up as a child node of this input, so both paths
    /// change together.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UIInput NameInput_ip;

    [UnityEngine.HideInInspector]
    public UILabel NameInput_txt;

    /// <summary>
    /// This is the only field in the class stored as a UIButton component rather than as a sprite
    /// or a GameObject.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UIButton NameInput_btn;

    /// <summary>
    /// Root of the expense_go subtree. It contains three tab sprites with caption children, a
    /// background, the three content groups WeekTop_go, DayTop_go and EncryptedExchange_go, and two
    /// labels shared at the expense_go level.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject expense_go;

    /// <summary>
    /// Each tab sprite has its caption label as a child, for example
    /// expense_go/Btn_EveryWeekTop_sp/EveryWeekTop_txt.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UISprite Btn_EveryWeekTop_sp;

    [UnityEngine.HideInInspector]
    public UILabel EveryWeekTop_txt;

    [UnityEngine.HideInInspector]
    public UISprite Btn_EveryDayTop_sp;

    [UnityEngine.HideInInspector]
    public UILabel EveryDayTop_txt;

    [UnityEngine.HideInInspector]
    public UISprite Btn_EncryptedExchange_sp;

    [UnityEngine.HideInInspector]
    public UILabel EncryptedExchange_txt;

    [UnityEngine.HideInInspector]
    public UISprite expensebg_sp;

    /// <summary>
    /// Weekly content group. Its list is the chain Obj_expenseWeek_go, Panel_expenseWeek_pn,
    /// Grid_expenseWeek_go, and its summary widgets sit under a Down node that has no field of its
    /// own.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject WeekTop_go;

    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Obj_expenseWeek_go;

    [UnityEngine.HideInInspector]
    public UIPanel Panel_expenseWeek_pn;

    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Grid_expenseWeek_go;

    /// <summary>
    /// Found at WeekTop_go/Down/myrankLable/week_myrank_txt. The intermediate node is spelled
    /// myrankLable, and the next field uses myjifenLable; both are written that way in the paths.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UILabel week_myrank_txt;

    [UnityEngine.HideInInspector]
    public UILabel week_myjifen_txt;

    [UnityEngine.HideInInspector]
    public UILabel week_context_txt;

    /// <summary>
    /// Three numbered UIWidget icons directly under WeekTop_go/Down, each kept in its own field.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UIWidget weekTopIcon1_inicon;

    [UnityEngine.HideInInspector]
    public UIWidget weekTopIcon2_inicon;

    [UnityEngine.HideInInspector]
    public UIWidget weekTopIcon3_inicon;

    /// <summary>
    /// Daily content group. Its Down node mirrors WeekTop_go's with a day_ prefix, but its body
    /// goes through Obj_expenseDay_go to fixed row objects instead of a panel-and-grid chain.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject DayTop_go;

    [UnityEngine.HideInInspector]
    public UILabel day_title_txt;

    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Obj_expenseDay_go;

    /// <summary>
    /// First of three fixed row GameObjects under Obj_expenseDay_go.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject ExpenseItem1_go;

    [UnityEngine.HideInInspector]
    public UILabel rank_txt;

    [UnityEngine.HideInInspector]
    public UILabel jifen_txt;

    [UnityEngine.HideInInspector]
    public UIWidget Icon3_inicon;

    [UnityEngine.HideInInspector]
    public UIWidget Icon2_inicon;

    [UnityEngine.HideInInspector]
    public UIWidget Icon1_inicon;

    /// <summary>
    /// ExpenseItem2_go and ExpenseItem3_go are siblings of ExpenseItem1_go under Obj_expenseDay_go.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject ExpenseItem2_go;

    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject ExpenseItem3_go;

    /// <summary>
    /// day_myrank_txt, day_myjifen_txt and day_context_txt take the same relative paths as their
    /// week_ counterparts, with DayTop_go in place of WeekTop_go.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UILabel day_myrank_txt;

    [UnityEngine.HideInInspector]
    public UILabel day_myjifen_txt;

    [UnityEngine.HideInInspector]
    public UILabel day_context_txt;

    /// <summary>
    /// Third content group. It uses a chain ending in Grid_EncryptedExchange_go, and its Down node
    /// holds a count label and an icon sprite.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject EncryptedExchange_go;

    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Obj_EncryptedExchange_go;

    [UnityEngine.HideInInspector]
    public UIPanel Panel_EncryptedExchange_pn;

    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Grid_EncryptedExchange_go;

    [UnityEngine.HideInInspector]
    public UILabel EncryptedExchangeNum_txt;

    [UnityEngine.HideInInspector]
    public UISprite EncryptedExchangeIcon_sp;

    /// <summary>
    /// Found under expense_go/TimeLable and kept at the expense_go level, outside all three content
    /// groups.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UILabel Time_txt;

    /// <summary>
    /// Also resolved directly under expense_go rather than inside a content group.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UILabel NoData_txt;
    
    /// <summary>
    /// Root of the Recharge_go subtree. It contains the JieDuan2_go group, four phase buttons,
    /// several quota and description labels, a list chain, and a few decorative children.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Recharge_go;

    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject JieDuan2_go;

    /// <summary>
    /// HongBao2_sp and HongBao1_sp are children of JieDuan2_go, and each has a YuanBaoNum label as
    /// its child. yuanbao1_sp is looked up under HongBao2_sp, not under HongBao1_sp.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UISprite HongBao2_sp;

    [UnityEngine.HideInInspector]
    public UILabel YuanBaoNum2_txt;

    [UnityEngine.HideInInspector]
    public UISprite yuanbao1_sp;

    [UnityEngine.HideInInspector]
    public UISprite HongBao1_sp;

    [UnityEngine.HideInInspector]
    public UILabel YuanBaoNum_txt;

    /// <summary>
    /// Container under JieDuan2_go for the two LeiJiLingQu labels.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject LeiJiLingQu_go;

    [UnityEngine.HideInInspector]
    public UILabel LeiJiLingQu_txt;

    [UnityEngine.HideInInspector]
    public UILabel LeiJiLingQuNum_txt;

    /// <summary>
    /// Open and close button sprites for phase 1 and phase 2, each directly under Recharge_go with
    /// its time label as a child, for example Btn_Phase2Close_sp/Phase2CloseTime_txt.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UISprite Btn_Phase1Open_sp;

    [UnityEngine.HideInInspector]
    public UILabel Phase1OpenTime_txt;

    [UnityEngine.HideInInspector]
    public UISprite Btn_Phase1Close_sp;

    [UnityEngine.HideInInspector]
    public UILabel Phase1CloseTime_txt;

    [UnityEngine.HideInInspector]
    public UISprite Btn_Phase2Open_sp;

    [UnityEngine.HideInInspector]
    public UILabel Phase2OpenTime_txt;

    [UnityEngine.HideInInspector]
    public UISprite Btn_Phase2Close_sp;

    [UnityEngine.HideInInspector]
    public UILabel Phase2CloseTime_txt;

    [UnityEngine.HideInInspector]
    public UISprite Title2_sp;

    /// <summary>
    /// A label whose number label is one of its children: RechargeQuotaNum_txt is found under
    /// RechargeQuota_txt, so moving the caption moves the number with it.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UILabel RechargeQuota_txt;

    [UnityEngine.HideInInspector]
    public UILabel RechargeQuotaNum_txt;

    /// <summary>
    /// Same nesting as RechargeQuota_txt: RedEnvelopeNum_txt is found as a child of
    /// RedEnvelope_txt.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UILabel RedEnvelope_txt;

    [UnityEngine.HideInInspector]
    public UILabel RedEnvelopeNum_txt;

    /// <summary>
    /// RechargeDescription1_txt and RechargeDescription2_txt are sibling labels directly under
    /// Recharge_go.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UILabel RechargeDescription1_txt;

    [UnityEngine.HideInInspector]
    public UILabel RechargeDescription2_txt;

    /// <summary>
    /// List chain for Recharge_go, with the same three-level shape as the vip_go and
    /// chengZhangJiJin_go lists.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Obj_Recharge_go;

    [UnityEngine.HideInInspector]
    public UIPanel Panel_Recharge_pn;

    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Grid_Recharge_go;

    /// <summary>
    /// Found under Recharge_go/bg. Help_sp, UI_chongzhihongbao_go and Over_sp that follow are
    /// direct children of Recharge_go.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UISprite bgRecharge_sp;

    [UnityEngine.HideInInspector]
    public UISprite Help_sp;

    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject UI_chongzhihongbao_go;

    [UnityEngine.HideInInspector]
    public UISprite Over_sp;
    
    /// <summary>
    /// Root of the ShuangBeiJingjichang_go subtree, with two labels and the GameObject sbjjcBtn_go
    /// directly beneath it.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject ShuangBeiJingjichang_go;
    
    [UnityEngine.HideInInspector]
    public UILabel sbjjc_txt;

    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject sbjjcBtn_go;

    [UnityEngine.HideInInspector]
    public UILabel sbjjcValue_txt;

    /// <summary>
    /// Root of the final group that OnAwake resolves. A title label, a GameObject and an icon
    /// GameObject sit directly under it.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject OppoSign_go;

    [UnityEngine.HideInInspector]
    public UILabel oppotitle_txt;

    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject gotoOppo_go;

    /// <summary>
    /// Icon GameObject whose children include two description labels and a reward sprite; that
    /// sprite in turn holds its own label.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject oppoVipIcon_go;

    [UnityEngine.HideInInspector]
    public UILabel oppoVipDes_txt;

    [UnityEngine.HideInInspector]
    public UILabel oppoVipGiftDes_txt;

    [UnityEngine.HideInInspector]
    public UISprite oppoGetReward_sp;

    [UnityEngine.HideInInspector]
    public UILabel oppoGetReward_txt;

    /// <summary>
    /// Tips label directly under the group root, beside the icon object rather than inside it.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UILabel oppoVip0Tips_txt;

    /// <summary>
    /// Seven numbered day-icon GameObjects under the group root, numbered 1 to 7 and each in its
    /// own field, with no array grouping them.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject oppoDay1Icon_go;

    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject oppoDay2Icon_go;

    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject oppoDay3Icon_go;

    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject oppoDay4Icon_go;

    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject oppoDay5Icon_go;

    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject oppoDay6Icon_go;

    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject oppoDay7Icon_go;

    /// <summary>
    /// Item GameObject holding one sprite and two GameObjects, all found as its children by fixed
    /// paths.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject oppoDayItem_go;

    [UnityEngine.HideInInspector]
    public UISprite oppoliuguang_sp;

    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject oppoBoxClick_go;

    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject alreadyGet_go;

    /// <summary>
    /// Resolves the stored fields from the view hierarchy by fixed paths. Each line follows one of
    /// two forms: Find(path).gameObject for GameObject fields, or
    /// Find(path).GetComponent&lt;T&gt;() for component fields. If a path matches no node, Find
    /// returns null and the access throws a NullReferenceException, so OnAwake stops at that line
    /// and the fields after it stay unset. If the node exists but lacks the component, GetComponent
    /// yields null without throwing, and the failure shows up only when that field is first used.
    /// </summary>
    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        // Runs before any lookup. Every lookup below reads mTransform, which this class uses but
        // never assigns.
        base.OnAwake(viewGO);
        // Paths are relative to mTransform and use '/' to step down one child per segment, so a
        // path such as yueKa_go/puTong/PT_tianShu_txt descends three levels and needs each
        // intermediate node to exist under exactly that name.
        this.yueKa_go = mTransform.Find("yueKa_go").gameObject;
        this.PT_huoDeYuanBao_txt = mTransform.Find("yueKa_go/puTong/PT_huoDeYuanBao_txt").GetComponent<UILabel>();
        this.PT_tianShu_txt = mTransform.Find("yueKa_go/puTong/PT_tianShu_txt").GetComponent<UILabel>();
        this.PT_yuanBao_txt = mTransform.Find("yueKa_go/puTong/PT_yuanBao_txt").GetComponent<UILabel>();
        this.PT_huaFei_txt = mTransform.Find("yueKa_go/puTong/PT_huaFei_txt").GetComponent<UILabel>();
        this.Btn_PTLingQu_sp = mTransform.Find("yueKa_go/puTong/Btn_PTLingQu_sp").GetComponent<UISprite>();
        this.btn_PTLingQu_txt = mTransform.Find("yueKa_go/puTong/Btn_PTLingQu_sp/btn_PTLingQu_txt").GetComponent<UILabel>();
        this.Btn_PTgouMai_sp = mTransform.Find("yueKa_go/puTong/Btn_PTgouMai_sp").GetComponent<UISprite>();
        this.btn_PTGouMai_txt = mTransform.Find("yueKa_go/puTong/Btn_PTgouMai_sp/btn_PTGouMai_txt").GetComponent<UILabel>();
        this.PT_jinRiShengYu_txt = mTransform.Find("yueKa_go/puTong/PT_jinRiShengYu_txt").GetComponent<UILabel>();
        this.Btn_YanChang_go = mTransform.Find("yueKa_go/puTong/Btn_YanChang_go").gameObject;
        this.CZ_huoDeYuanBao_txt = mTransform.Find("yueKa_go/chaoZhi/CZ_huoDeYuanBao_txt").GetComponent<UILabel>();
        this.CZ_tianShu_txt = mTransform.Find("yueKa_go/chaoZhi/CZ_tianShu_txt").GetComponent<UILabel>();
        this.CZ_yuanBao_txt = mTransform.Find("yueKa_go/chaoZhi/CZ_yuanBao_txt").GetComponent<UILabel>();
        this.CZ_huaFei_txt = mTransform.Find("yueKa_go/chaoZhi/CZ_huaFei_txt").GetComponent<UILabel>();
        this.Btn_CZLingQu_sp = mTransform.Find("yueKa_go/chaoZhi/Btn_CZLingQu_sp").GetComponent<UISprite>();
        this.btn_CZLingQu_txt = mTransform.Find("yueKa_go/chaoZhi/Btn_CZLingQu_sp/btn_CZLingQu_txt").GetComponent<UILabel>();
        this.Btn_CZgouMai_sp = mTransform.Find("yueKa_go/chaoZhi/Btn_CZgouMai_sp").GetComponent<UISprite>();
        this.btn_CZGouMai_txt = mTransform.Find("yueKa_go/chaoZhi/Btn_CZgouMai_sp/btn_CZGouMai_txt").GetComponent<UILabel>();
        this.CZ_jinRiShengYu_txt = mTransform.Find("yueKa_go/chaoZhi/CZ_jinRiShengYu_txt").GetComponent<UILabel>();
        this.Btn_YanChang2_go = mTransform.Find("yueKa_go/chaoZhi/Btn_YanChang2_go").gameObject;
        // Resolved one level below yueKa_go, not under puTong or chaoZhi, unlike the fields just
        // before it.
        this.Button_GoEveryDay_sp = mTransform.Find("yueKa_go/Button_GoEveryDay_sp").GetComponent<UISprite>();
        this.receiveStrengthAndEnergy_go = mTransform.Find("receiveStrengthAndEnergy_go").gameObject;
        this.Button_receive_go = mTransform.Find("receiveStrengthAndEnergy_go/Button_receive_go").gameObject;
        this.Label_receive_tip_txt = mTransform.Find("receiveStrengthAndEnergy_go/Label_receive_tip_txt").GetComponent<UILabel>();
        this.Sprite_strength_sp = mTransform.Find("receiveStrengthAndEnergy_go/Obj_rewards/Sprite_strength_sp").GetComponent<UISprite>();
        this.Label_strength_txt = mTransform.Find("receiveStrengthAndEnergy_go/Obj_rewards/Sprite_strength_sp/Label_strength_txt").GetComponent<UILabel>();
        this.Sprite_energy_sp = mTransform.Find("receiveStrengthAndEnergy_go/Obj_rewards/Sprite_energy_sp").GetComponent<UISprite>();
        this.Label_energy_txt = mTransform.Find("receiveStrengthAndEnergy_go/Obj_rewards/Sprite_energy_sp/Label_energy_txt").GetComponent<UILabel>();
        this.Sprite_strengthAndEnergy_sp = mTransform.Find("receiveStrengthAndEnergy_go/Bg/Sprite_strengthAndEnergy_sp").GetComponent<UISprite>();
        this.vip_go = mTransform.Find("vip_go").gameObject;
        this.Btn_meiRi_sp = mTransform.Find("vip_go/Btn_meiRi_sp").GetComponent<UISprite>();
        this.Btn_meiZhou_sp = mTransform.Find("vip_go/Btn_meiZhou_sp").GetComponent<UISprite>();
        this.TS_songFuLi_txt = mTransform.Find("vip_go/TS_songFuLi_txt").GetComponent<UILabel>();
        this.TS_lingQu_txt = mTransform.Find("vip_go/TS_lingQu_txt").GetComponent<UILabel>();
        this.Obj_VIPLB_go = mTransform.Find("vip_go/Obj_VIPLB_go").gameObject;
        // The panel and grid are each looked up again from mTransform with the full path, not from
        // the GameObject stored on the previous line.
        this.Panel_VIPLB_pn = mTransform.Find("vip_go/Obj_VIPLB_go/Panel_VIPLB_pn").GetComponent<UIPanel>();
        this.Grid_VIPLB_go = mTransform.Find("vip_go/Obj_VIPLB_go/Panel_VIPLB_pn/Grid_VIPLB_go").gameObject;
        this.bg_sp = mTransform.Find("vip_go/bg/bg_sp").GetComponent<UISprite>();
        this.xiaoECHongZhi_go = mTransform.Find("xiaoECHongZhi_go").gameObject;
        this.AgainRechange_go = mTransform.Find("xiaoECHongZhi_go/AgainRechange_go").gameObject;
        this.chongZhiYuanBao_txt = mTransform.Find("xiaoECHongZhi_go/AgainRechange_go/chongZhiYuanBao_txt").GetComponent<UILabel>();
        this.chongZhiXinXi_txt = mTransform.Find("xiaoECHongZhi_go/chongZhiXinXi_txt").GetComponent<UILabel>();
        this.XECZ_InsIcon_1_inicon = mTransform.Find("xiaoECHongZhi_go/XECZ_InsIcon_1_inicon").GetComponent<UIWidget>();
        this.XE_shuLiang_1_txt = mTransform.Find("xiaoECHongZhi_go/XECZ_InsIcon_1_inicon/XE_shuLiang_1_txt").GetComponent<UILabel>();
        this.XECZ_InsIcon_2_inicon = mTransform.Find("xiaoECHongZhi_go/XECZ_InsIcon_2_inicon").GetComponent<UIWidget>();
        this.XE_shuLiang_2_txt = mTransform.Find("xiaoECHongZhi_go/XECZ_InsIcon_2_inicon/XE_shuLiang_2_txt").GetComponent<UILabel>();
        this.XECZ_InsIcon_3_inicon = mTransform.Find("xiaoECHongZhi_go/XECZ_InsIcon_3_inicon").GetComponent<UIWidget>();
        this.XE_shuLiang_3_txt = mTransform.Find("xiaoECHongZhi_go/XECZ_InsIcon_3_inicon/XE_shuLiang_3_txt").GetComponent<UILabel>();
        this.XECZ_Btn_lingQu_sp = mTransform.Find("xiaoECHongZhi_go/XECZ_Btn_lingQu_sp").GetComponent<UISprite>();
        this.XECZ_Btn_chongzhi_sp = mTransform.Find("xiaoECHongZhi_go/XECZ_Btn_chongzhi_sp").GetComponent<UISprite>();
        this.baoXiang_1_sp = mTransform.Find("xiaoECHongZhi_go/baoXiang_1_sp").GetComponent<UISprite>();
        this.baoXiang_2_sp = mTransform.Find("xiaoECHongZhi_go/baoXiang_2_sp").GetComponent<UISprite>();
        this.baoXiang_3_sp = mTransform.Find("xiaoECHongZhi_go/baoXiang_3_sp").GetComponent<UISprite>();
        this.baoXiang_4_sp = mTransform.Find("xiaoECHongZhi_go/baoXiang_4_sp").GetComponent<UISprite>();
        this.baoXiang_5_sp = mTransform.Find("xiaoECHongZhi_go/baoXiang_5_sp").GetComponent<UISprite>();
        this.XECZ_chiXuShiJie_txt = mTransform.Find("xiaoECHongZhi_go/XECZ_chiXuShiJie_txt").GetComponent<UILabel>();
        this.XECZJingDuTiao_sp = mTransform.Find("xiaoECHongZhi_go/XECZJingDuTiao_sp").GetComponent<UISprite>();
        this.daoJuBaoXiang_inicon = mTransform.Find("xiaoECHongZhi_go/daoJuBaoXiang_inicon").GetComponent<UIWidget>();
        this.daoJuBaoXiang_txt = mTransform.Find("xiaoECHongZhi_go/daoJuBaoXiang_inicon/daoJuBaoXiang_txt").GetComponent<UILabel>();
        this.taozhuang_zi_go = mTransform.Find("xiaoECHongZhi_go/daoJuBaoXiang_inicon/taozhuang_zi_go").gameObject;
        this.taozhuang_huang_go = mTransform.Find("xiaoECHongZhi_go/daoJuBaoXiang_inicon/taozhuang_huang_go").gameObject;
        this.taozhuang_hong_go = mTransform.Find("xiaoECHongZhi_go/daoJuBaoXiang_inicon/taozhuang_hong_go").gameObject;
        this.chengZhangJiJin_go = mTransform.Find("chengZhangJiJin_go").gameObject;
        this.czjjbg_sp = mTransform.Find("chengZhangJiJin_go/bg/czjjbg_sp").GetComponent<UISprite>();
        this.Obj_CZJJ_go = mTransform.Find("chengZhangJiJin_go/Obj_CZJJ_go").gameObject;
        this.Panel_CZJJ_pn = mTransform.Find("chengZhangJiJin_go/Obj_CZJJ_go/Panel_CZJJ_pn").GetComponent<UIPanel>();
        this.Grid_CZJJ_go = mTransform.Find("chengZhangJiJin_go/Obj_CZJJ_go/Panel_CZJJ_pn/Grid_CZJJ_go").gameObject;
        this.CZ_Btn_gouMai_sp = mTransform.Find("chengZhangJiJin_go/CZ_Btn_gouMai_sp").GetComponent<UISprite>();
        this.yiGouMai_sp = mTransform.Find("chengZhangJiJin_go/yiGouMai_sp").GetComponent<UISprite>();
        this.xiaoHao_txt = mTransform.Find("chengZhangJiJin_go/xiaoHao_txt").GetComponent<UILabel>();
        this.huoDe_txt = mTransform.Find("chengZhangJiJin_go/huoDe_txt").GetComponent<UILabel>();
        this.gouMaiTiaoJian_go = mTransform.Find("chengZhangJiJin_go/gouMaiTiaoJian_go").gameObject;
        this.tiaoJian_txt = mTransform.Find("chengZhangJiJin_go/gouMaiTiaoJian_go/tiaoJian_txt").GetComponent<UILabel>();
        this.dangQianDengJi_txt = mTransform.Find("chengZhangJiJin_go/gouMaiTiaoJian_go/dangQianDengJi_txt").GetComponent<UILabel>();
        this.lingQuZhuangTai_go = mTransform.Find("chengZhangJiJin_go/lingQuZhuangTai_go").gameObject;
        this.yiLing_txt = mTransform.Find("chengZhangJiJin_go/lingQuZhuangTai_go/yiLing_txt").GetComponent<UILabel>();
        this.daiLing_txt = mTransform.Find("chengZhangJiJin_go/lingQuZhuangTai_go/daiLing_txt").GetComponent<UILabel>();
        this.huoDeHH_txt = mTransform.Find("chengZhangJiJin_go/huoDeHH_txt").GetComponent<UILabel>();
        this.jiazhiHH_txt = mTransform.Find("chengZhangJiJin_go/jiazhiHH_txt").GetComponent<UILabel>();
        this.convertPrice_txt = mTransform.Find("chengZhangJiJin_go/convertPrice_txt").GetComponent<UILabel>();
        // ToggleObj is a top-level node that exists only inside these two path strings.
        this.Toggle_pn = mTransform.Find("ToggleObj/Toggle_pn").GetComponent<UIPanel>();
        this.Toggle_warp = mTransform.Find("ToggleObj/Toggle_pn/Toggle_warp").GetComponent<MUIWrapContent>();
        this.Others_go = mTransform.Find("Others_go").gameObject;
        this.Info_pn = mTransform.Find("Others_go/InfoObj/Info_pn").GetComponent<UIPanel>();
        this.Info_warp = mTransform.Find("Others_go/InfoObj/Info_pn/Info_warp").GetComponent<MUIWrapContent>();
        this.othersbg_sp = mTransform.Find("Others_go/InfoObj/othersbg_sp").GetComponent<UISprite>();
        this.OthersTimer_txt = mTransform.Find("Others_go/OthersTimer_txt").GetComponent<UILabel>();
        this.commom01_go = mTransform.Find("Others_go/commom01_go").gameObject;
        this.Label_Common01_txt = mTransform.Find("Others_go/commom01_go/Label_Common01_txt").GetComponent<UILabel>();
        this.Label_YuBiJump_txt = mTransform.Find("Others_go/commom01_go/Label_YuBiJump_txt").GetComponent<UILabel>();
        this.Sprite_itemIcon_sp = mTransform.Find("Others_go/commom01_go/Sprite_itemIcon_sp").GetComponent<UISprite>();
        this.ShuangBeiFuBen_go = mTransform.Find("ShuangBeiFuBen_go").gameObject;
        this.sbfbBtn_go = mTransform.Find("ShuangBeiFuBen_go/sbfbBtn_go").gameObject;
        this.sbfb_txt = mTransform.Find("ShuangBeiFuBen_go/sbfb_txt").GetComponent<UILabel>();
        this.Label_Introduction_txt = mTransform.Find("ShuangBeiFuBen_go/Label_Introduction_txt").GetComponent<UILabel>();
        this.ShuangBeiDiaoLuo_go = mTransform.Find("ShuangBeiDiaoLuo_go").gameObject;
        this.sbdlTimer_txt = mTransform.Find("ShuangBeiDiaoLuo_go/sbdlTimer_txt").GetComponent<UILabel>();
        this.sbdlContent_txt = mTransform.Find("ShuangBeiDiaoLuo_go/sbdlContent_txt").GetComponent<UILabel>();
        this.sbdlBtn_go = mTransform.Find("ShuangBeiDiaoLuo_go/sbdlBtn_go").gameObject;
        this.jihuoma_go = mTransform.Find("jihuoma_go").gameObject;
        this.NameInput_ip = mTransform.Find("jihuoma_go/NameInput_ip").GetComponent<UIInput>();
        this.NameInput_txt = mTransform.Find("jihuoma_go/NameInput_ip/NameInput_txt").GetComponent<UILabel>();
        this.NameInput_btn = mTransform.Find("jihuoma_go/NameInput_btn").GetComponent<UIButton>();
        // From here to NoData_txt, every path begins with expense_go.
        this.expense_go = mTransform.Find("expense_go").gameObject;
        this.Btn_EveryWeekTop_sp = mTransform.Find("expense_go/Btn_EveryWeekTop_sp").GetComponent<UISprite>();
        this.EveryWeekTop_txt = mTransform.Find("expense_go/Btn_EveryWeekTop_sp/EveryWeekTop_txt").GetComponent<UILabel>();
        this.Btn_EveryDayTop_sp = mTransform.Find("expense_go/Btn_EveryDayTop_sp").GetComponent<UISprite>();
        this.EveryDayTop_txt = mTransform.Find("expense_go/Btn_EveryDayTop_sp/EveryDayTop_txt").GetComponent<UILabel>();
        this.Btn_EncryptedExchange_sp = mTransform.Find("expense_go/Btn_EncryptedExchange_sp").GetComponent<UISprite>();
        this.EncryptedExchange_txt = mTransform.Find("expense_go/Btn_EncryptedExchange_sp/EncryptedExchange_txt").GetComponent<UILabel>();
        this.expensebg_sp = mTransform.Find("expense_go/bg/expensebg_sp").GetComponent<UISprite>();
        this.WeekTop_go = mTransform.Find("expense_go/WeekTop_go").gameObject;
        this.Obj_expenseWeek_go = mTransform.Find("expense_go/WeekTop_go/Obj_expenseWeek_go").gameObject;
        this.Panel_expenseWeek_pn = mTransform.Find("expense_go/WeekTop_go/Obj_expenseWeek_go/Panel_expenseWeek_pn").GetComponent<UIPanel>();
        this.Grid_expenseWeek_go = mTransform.Find("expense_go/WeekTop_go/Obj_expenseWeek_go/Panel_expenseWeek_pn/Grid_expenseWeek_go").gameObject;
        this.week_myrank_txt = mTransform.Find("expense_go/WeekTop_go/Down/myrankLable/week_myrank_txt").GetComponent<UILabel>();
        this.week_myjifen_txt = mTransform.Find("expense_go/WeekTop_go/Down/myjifenLable/week_myjifen_txt").GetComponent<UILabel>();
        this.week_context_txt = mTransform.Find("expense_go/WeekTop_go/Down/week_context_txt").GetComponent<UILabel>();
        this.weekTopIcon1_inicon = mTransform.Find("expense_go/WeekTop_go/Down/weekTopIcon1_inicon").GetComponent<UIWidget>();
        this.weekTopIcon2_inicon = mTransform.Find("expense_go/WeekTop_go/Down/weekTopIcon2_inicon").GetComponent<UIWidget>();
        this.weekTopIcon3_inicon = mTransform.Find("expense_go/WeekTop_go/Down/weekTopIcon3_inicon").GetComponent<UIWidget>();
        this.DayTop_go = mTransform.Find("expense_go/DayTop_go").gameObject;
        this.day_title_txt = mTransform.Find("expense_go/DayTop_go/day_title_txt").GetComponent<UILabel>();
        this.Obj_expenseDay_go = mTransform.Find("expense_go/DayTop_go/Obj_expenseDay_go").gameObject;
        this.ExpenseItem1_go = mTransform.Find("expense_go/DayTop_go/Obj_expenseDay_go/ExpenseItem1_go").gameObject;
        this.rank_txt = mTransform.Find("expense_go/DayTop_go/Obj_expenseDay_go/ExpenseItem1_go/rank_txt").GetComponent<UILabel>();
        this.jifen_txt = mTransform.Find("expense_go/DayTop_go/Obj_expenseDay_go/ExpenseItem1_go/jifen_txt").GetComponent<UILabel>();
        this.Icon3_inicon = mTransform.Find("expense_go/DayTop_go/Obj_expenseDay_go/ExpenseItem1_go/Icon3_inicon").GetComponent<UIWidget>();
        this.Icon2_inicon = mTransform.Find("expense_go/DayTop_go/Obj_expenseDay_go/ExpenseItem1_go/Icon2_inicon").GetComponent<UIWidget>();
        this.Icon1_inicon = mTransform.Find("expense_go/DayTop_go/Obj_expenseDay_go/ExpenseItem1_go/Icon1_inicon").GetComponent<UIWidget>();
        this.ExpenseItem2_go = mTransform.Find("expense_go/DayTop_go/Obj_expenseDay_go/ExpenseItem2_go").gameObject;
        this.rank_txt = mTransform.Find("expense_go/DayTop_go/Obj_expenseDay_go/ExpenseItem2_go/rank_txt").GetComponent<UILabel>();
        this.jifen_txt = mTransform.Find("expense_go/DayTop_go/Obj_expenseDay_go/ExpenseItem2_go/jifen_txt").GetComponent<UILabel>();
        this.Icon3_inicon = mTransform.Find("expense_go/DayTop_go/Obj_expenseDay_go/ExpenseItem2_go/Icon3_inicon").GetComponent<UIWidget>();
        this.Icon2_inicon = mTransform.Find("expense_go/DayTop_go/Obj_expenseDay_go/ExpenseItem2_go/Icon2_inicon").GetComponent<UIWidget>();
        this.Icon1_inicon = mTransform.Find("expense_go/DayTop_go/Obj_expenseDay_go/ExpenseItem2_go/Icon1_inicon").GetComponent<UIWidget>();
        this.ExpenseItem3_go = mTransform.Find("expense_go/DayTop_go/Obj_expenseDay_go/ExpenseItem3_go").gameObject;
        this.rank_txt = mTransform.Find("expense_go/DayTop_go/Obj_expenseDay_go/ExpenseItem3_go/rank_txt").GetComponent<UILabel>();
        this.jifen_txt = mTransform.Find("expense_go/DayTop_go/Obj_expenseDay_go/ExpenseItem3_go/jifen_txt").GetComponent<UILabel>();
        this.Icon3_inicon = mTransform.Find("expense_go/DayTop_go/Obj_expenseDay_go/ExpenseItem3_go/Icon3_inicon").GetComponent<UIWidget>();
        this.Icon2_inicon = mTransform.Find("expense_go/DayTop_go/Obj_expenseDay_go/ExpenseItem3_go/Icon2_inicon").GetComponent<UIWidget>();
        this.Icon1_inicon = mTransform.Find("expense_go/DayTop_go/Obj_expenseDay_go/ExpenseItem3_go/Icon1_inicon").GetComponent<UIWidget>();
        this.day_myrank_txt = mTransform.Find("expense_go/DayTop_go/Down/myrankLable/day_myrank_txt").GetComponent<UILabel>();
        this.day_myjifen_txt = mTransform.Find("expense_go/DayTop_go/Down/myjifenLable/day_myjifen_txt").GetComponent<UILabel>();
        this.day_context_txt = mTransform.Find("expense_go/DayTop_go/Down/day_context_txt").GetComponent<UILabel>();
        this.EncryptedExchange_go = mTransform.Find("expense_go/EncryptedExchange_go").gameObject;
        this.Obj_EncryptedExchange_go = mTransform.Find("expense_go/EncryptedExchange_go/Obj_EncryptedExchange_go").gameObject;
        this.Panel_EncryptedExchange_pn = mTransform.Find("expense_go/EncryptedExchange_go/Obj_EncryptedExchange_go/Panel_EncryptedExchange_pn").GetComponent<UIPanel>();
        this.Grid_EncryptedExchange_go = mTransform.Find("expense_go/EncryptedExchange_go/Obj_EncryptedExchange_go/Panel_EncryptedExchange_pn/Grid_EncryptedExchange_go").gameObject;
        this.EncryptedExchangeNum_txt = mTransform.Find("expense_go/EncryptedExchange_go/Down/EncryptedExchangeNum_txt").GetComponent<UILabel>();
        this.EncryptedExchangeIcon_sp = mTransform.Find("expense_go/EncryptedExchange_go/Down/EncryptedExchangeIcon_sp").GetComponent<UISprite>();
        this.Time_txt = mTransform.Find("expense_go/TimeLable/Time_txt").GetComponent<UILabel>();
        this.NoData_txt = mTransform.Find("expense_go/NoData_txt").GetComponent<UILabel>();
        
        // From here to Over_sp, every path begins with Recharge_go.
        this.Recharge_go = mTransform.Find("Recharge_go").gameObject;
        this.JieDuan2_go = mTransform.Find("Recharge_go/JieDuan2_go").gameObject;
        this.HongBao2_sp = mTransform.Find("Recharge_go/JieDuan2_go/HongBao2_sp").GetComponent<UISprite>();
        this.YuanBaoNum2_txt = mTransform.Find("Recharge_go/JieDuan2_go/HongBao2_sp/YuanBaoNum2_txt").GetComponent<UILabel>();
        this.yuanbao1_sp = mTransform.Find("Recharge_go/JieDuan2_go/HongBao2_sp/yuanbao1_sp").GetComponent<UISprite>();
        this.HongBao1_sp = mTransform.Find("Recharge_go/JieDuan2_go/HongBao1_sp").GetComponent<UISprite>();
        this.YuanBaoNum_txt = mTransform.Find("Recharge_go/JieDuan2_go/HongBao1_sp/YuanBaoNum_txt").GetComponent<UILabel>();
        this.LeiJiLingQu_go = mTransform.Find("Recharge_go/JieDuan2_go/LeiJiLingQu_go").gameObject;
        this.LeiJiLingQu_txt = mTransform.Find("Recharge_go/JieDuan2_go/LeiJiLingQu_go/LeiJiLingQu_txt").GetComponent<UILabel>();
        this.LeiJiLingQuNum_txt = mTransform.Find("Recharge_go/JieDuan2_go/LeiJiLingQu_go/LeiJiLingQuNum_txt").GetComponent<UILabel>();
        this.LeiJiLingQu_txt = mTransform.Find("Recharge_go/JieDuan2_go/LeiJiLingQu_go/LeiJiLingQu_txt").GetComponent<UILabel>();
        this.Btn_Phase1Open_sp = mTransform.Find("Recharge_go/Btn_Phase1Open_sp").GetComponent<UISprite>();
        this.Phase1OpenTime_txt = mTransform.Find("Recharge_go/Btn_Phase1Open_sp/Phase1OpenTime_txt").GetComponent<UILabel>();
        this.Btn_Phase1Close_sp = mTransform.Find("Recharge_go/Btn_Phase1Close_sp").GetComponent<UISprite>();
        this.Phase1CloseTime_txt = mTransform.Find("Recharge_go/Btn_Phase1Close_sp/Phase1CloseTime_txt").GetComponent<UILabel>();
        this.Btn_Phase2Open_sp = mTransform.Find("Recharge_go/Btn_Phase2Open_sp").GetComponent<UISprite>();
        this.Phase2OpenTime_txt = mTransform.Find("Recharge_go/Btn_Phase2Open_sp/Phase2OpenTime_txt").GetComponent<UILabel>();
        this.Btn_Phase2Close_sp = mTransform.Find("Recharge_go/Btn_Phase2Close_sp").GetComponent<UISprite>();
        this.Phase2CloseTime_txt = mTransform.Find("Recharge_go/Btn_Phase2Close_sp/Phase2CloseTime_txt").GetComponent<UILabel>();
        this.Title2_sp = mTransform.Find("Recharge_go/Title2_sp").GetComponent<UISprite>();
        this.RechargeQuota_txt = mTransform.Find("Recharge_go/RechargeQuota_txt").GetComponent<UILabel>();
        this.RechargeQuotaNum_txt = mTransform.Find("Recharge_go/RechargeQuota_txt/RechargeQuotaNum_txt").GetComponent<UILabel>();
        this.RedEnvelope_txt = mTransform.Find("Recharge_go/RedEnvelope_txt").GetComponent<UILabel>();
        this.RedEnvelopeNum_txt = mTransform.Find("Recharge_go/RedEnvelope_txt/RedEnvelopeNum_txt").GetComponent<UILabel>();
        this.RechargeDescription1_txt = mTransform.Find("Recharge_go/RechargeDescription1_txt").GetComponent<UILabel>();
        this.RechargeDescription2_txt = mTransform.Find("Recharge_go/RechargeDescription2_txt").GetComponent<UILabel>();
        this.Obj_Recharge_go = mTransform.Find("Recharge_go/Obj_Recharge_go").gameObject;
        this.Panel_Recharge_pn = mTransform.Find("Recharge_go/Obj_Recharge_go/Panel_Recharge_pn").GetComponent<UIPanel>();
        this.Grid_Recharge_go = mTransform.Find("Recharge_go/Obj_Recharge_go/Panel_Recharge_pn/Grid_Recharge_go").gameObject;
        this.bgRecharge_sp = mTransform.Find("Recharge_go/bg/bgRecharge_sp").GetComponent<UISprite>();
        this.Help_sp = mTransform.Find("Recharge_go/Help_sp").GetComponent<UISprite>();
        this.UI_chongzhihongbao_go = mTransform.Find("Recharge_go/UI_chongzhihongbao_go").gameObject;
        this.Over_sp = mTransform.Find("Recharge_go/Over_sp").GetComponent<UISprite>();
        
        // Lookups for the ShuangBeiJingjichang_go group start here.
        this.ShuangBeiJingjichang_go = mTransform.Find("ShuangBeiJingjichang_go").gameObject;
        this.sbjjc_txt = mTransform.Find("ShuangBeiJingjichang_go/sbjjc_txt").GetComponent<UILabel>();
        this.sbjjcBtn_go = mTransform.Find("ShuangBeiJingjichang_go/sbjjcBtn_go").gameObject;
        this.sbjjcValue_txt = mTransform.Find("ShuangBeiJingjichang_go/sbjjcValue_txt").GetComponent<UILabel>();
        
        // Lookups for the final group start here and end with the last assignment of the method.
        this.OppoSign_go = mTransform.Find("OppoSign_go").gameObject;
        this.oppotitle_txt = mTransform.Find("OppoSign_go/oppotitle_txt").GetComponent<UILabel>();
        this.gotoOppo_go = mTransform.Find("OppoSign_go/gotoOppo_go").gameObject;
        this.oppoVipIcon_go = mTransform.Find("OppoSign_go/oppoVipIcon_go").gameObject;
        this.oppoVipDes_txt = mTransform.Find("OppoSign_go/oppoVipIcon_go/oppoVipDes_txt").GetComponent<UILabel>();
        this.oppoVipGiftDes_txt = mTransform.Find("OppoSign_go/oppoVipIcon_go/oppoVipGiftDes_txt").GetComponent<UILabel>();
        this.oppoGetReward_sp = mTransform.Find("OppoSign_go/oppoVipIcon_go/oppoGetReward_sp").GetComponent<UISprite>();
        this.oppoGetReward_txt = mTransform.Find("OppoSign_go/oppoVipIcon_go/oppoGetReward_sp/oppoGetReward_txt").GetComponent<UILabel>();
        this.oppoVip0Tips_txt = mTransform.Find("OppoSign_go/oppoVip0Tips_txt").GetComponent<UILabel>();
        this.oppoDay1Icon_go = mTransform.Find("OppoSign_go/oppoDay1Icon_go").gameObject;
        this.oppoDay2Icon_go = mTransform.Find("OppoSign_go/oppoDay2Icon_go").gameObject;
        this.oppoDay3Icon_go = mTransform.Find("OppoSign_go/oppoDay3Icon_go").gameObject;
        this.oppoDay4Icon_go = mTransform.Find("OppoSign_go/oppoDay4Icon_go").gameObject;
        this.oppoDay5Icon_go = mTransform.Find("OppoSign_go/oppoDay5Icon_go").gameObject;
        this.oppoDay6Icon_go = mTransform.Find("OppoSign_go/oppoDay6Icon_go").gameObject;
        this.oppoDay7Icon_go = mTransform.Find("OppoSign_go/oppoDay7Icon_go").gameObject;
        this.oppoDayItem_go = mTransform.Find("OppoSign_go/oppoDayItem_go").gameObject;
        this.oppoliuguang_sp = mTransform.Find("OppoSign_go/oppoDayItem_go/oppoliuguang_sp").GetComponent<UISprite>();
        this.oppoBoxClick_go = mTransform.Find("OppoSign_go/oppoDayItem_go/oppoBoxClick_go").gameObject;
        this.alreadyGet_go = mTransform.Find("OppoSign_go/oppoDayItem_go/alreadyGet_go").gameObject;
    }
    
    /// <summary>
    /// Drops this panel's references to the widgets resolved in OnAwake. Setting a field to null
    /// does not destroy the GameObject or component it pointed to; it only stops this object from
    /// holding that reference. After this method runs, any field read returns null, so code that
    /// touches the panel afterward gets a NullReferenceException instead of reaching the old
    /// widget.
    /// </summary>
    public override void OnDestroy()
    {
        // The base teardown runs first, while the fields still hold their references; they are
        // cleared only after it returns.
        base.OnDestroy();
        // The fields are cleared in the order OnAwake assigned them, so each lookup there can be
        // matched to its reset here when a field is added or removed.
        this.yueKa_go = null;
        this.PT_huoDeYuanBao_txt = null;
        this.PT_tianShu_txt = null;
        this.PT_yuanBao_txt = null;
        this.PT_huaFei_txt = null;
        this.Btn_PTLingQu_sp = null;
        this.btn_PTLingQu_txt = null;
        this.Btn_PTgouMai_sp = null;
        this.btn_PTGouMai_txt = null;
        this.PT_jinRiShengYu_txt = null;
        this.Btn_YanChang_go = null;
        this.CZ_huoDeYuanBao_txt = null;
        this.CZ_tianShu_txt = null;
        this.CZ_yuanBao_txt = null;
        this.CZ_huaFei_txt = null;
        this.Btn_CZLingQu_sp = null;
        this.btn_CZLingQu_txt = null;
        this.Btn_CZgouMai_sp = null;
        this.btn_CZGouMai_txt = null;
        this.CZ_jinRiShengYu_txt = null;
        this.Btn_YanChang2_go = null;
        this.Button_GoEveryDay_sp = null;
        this.receiveStrengthAndEnergy_go = null;
        this.Button_receive_go = null;
        this.Label_receive_tip_txt = null;
        this.Sprite_strength_sp = null;
        this.Label_strength_txt = null;
        this.Sprite_energy_sp = null;
        this.Label_energy_txt = null;
        this.Sprite_strengthAndEnergy_sp = null;
        this.vip_go = null;
        this.Btn_meiRi_sp = null;
        this.Btn_meiZhou_sp = null;
        this.TS_songFuLi_txt = null;
        this.TS_lingQu_txt = null;
        this.Obj_VIPLB_go = null;
        this.Panel_VIPLB_pn = null;
        this.Grid_VIPLB_go = null;
        this.bg_sp = null;
        this.xiaoECHongZhi_go = null;
        this.AgainRechange_go = null;
        this.chongZhiYuanBao_txt = null;
        this.chongZhiXinXi_txt = null;
        this.XECZ_InsIcon_1_inicon = null;
        this.XE_shuLiang_1_txt = null;
        this.XECZ_InsIcon_2_inicon = null;
        this.XE_shuLiang_2_txt = null;
        this.XECZ_InsIcon_3_inicon = null;
        this.XE_shuLiang_3_txt = null;
        this.XECZ_Btn_lingQu_sp = null;
        this.XECZ_Btn_chongzhi_sp = null;
        this.baoXiang_1_sp = null;
        this.baoXiang_2_sp = null;
        this.baoXiang_3_sp = null;
        this.baoXiang_4_sp = null;
        this.baoXiang_5_sp = null;
        this.XECZ_chiXuShiJie_txt = null;
        this.XECZJingDuTiao_sp = null;
        this.daoJuBaoXiang_inicon = null;
        this.daoJuBaoXiang_txt = null;
        this.taozhuang_zi_go = null;
        this.taozhuang_huang_go = null;
        this.taozhuang_hong_go = null;
        this.chengZhangJiJin_go = null;
        this.czjjbg_sp = null;
        this.Obj_CZJJ_go = null;
        this.Panel_CZJJ_pn = null;
        this.Grid_CZJJ_go = null;
        this.CZ_Btn_gouMai_sp = null;
        this.yiGouMai_sp = null;
        this.xiaoHao_txt = null;
        this.huoDe_txt = null;
        this.gouMaiTiaoJian_go = null;
        this.tiaoJian_txt = null;
        this.dangQianDengJi_txt = null;
        this.lingQuZhuangTai_go = null;
        this.yiLing_txt = null;
        this.daiLing_txt = null;
        this.huoDeHH_txt = null;
        this.jiazhiHH_txt = null;
        this.convertPrice_txt = null;
        this.Toggle_pn = null;
        this.Toggle_warp = null;
        this.Others_go = null;
        this.Info_pn = null;
        this.Info_warp = null;
        this.othersbg_sp = null;
        this.OthersTimer_txt = null;
        this.commom01_go = null;
        this.Label_Common01_txt = null;
        this.Label_YuBiJump_txt = null;
        this.Sprite_itemIcon_sp = null;
        this.ShuangBeiFuBen_go = null;
        this.sbfbBtn_go = null;
        this.sbfb_txt = null;
        this.Label_Introduction_txt = null;
        this.ShuangBeiDiaoLuo_go = null;
        this.sbdlTimer_txt = null;
        this.sbdlContent_txt = null;
        this.sbdlBtn_go = null;
        this.jihuoma_go = null;
        this.NameInput_ip = null;
        this.NameInput_txt = null;
        this.NameInput_btn = null;
        this.expense_go = null;
        this.Btn_EveryWeekTop_sp = null;
        this.EveryWeekTop_txt = null;
        this.Btn_EveryDayTop_sp = null;
        this.EveryDayTop_txt = null;
        this.Btn_EncryptedExchange_sp = null;
        this.EncryptedExchange_txt = null;
        this.expensebg_sp = null;
        this.WeekTop_go = null;
        this.Obj_expenseWeek_go = null;
        this.Panel_expenseWeek_pn = null;
        this.Grid_expenseWeek_go = null;
        this.week_myrank_txt = null;
        this.week_myjifen_txt = null;
        this.week_context_txt = null;
        this.weekTopIcon1_inicon = null;
        this.weekTopIcon2_inicon = null;
        this.weekTopIcon3_inicon = null;
        this.DayTop_go = null;
        this.day_title_txt = null;
        this.Obj_expenseDay_go = null;
        this.ExpenseItem1_go = null;
        this.rank_txt = null;
        this.jifen_txt = null;
        this.Icon3_inicon = null;
        this.Icon2_inicon = null;
        this.Icon1_inicon = null;
        this.ExpenseItem2_go = null;
        this.rank_txt = null;
        this.jifen_txt = null;
        this.Icon3_inicon = null;
        this.Icon2_inicon = null;
        this.Icon1_inicon = null;
        this.ExpenseItem3_go = null;
        this.rank_txt = null;
        this.jifen_txt = null;
        this.Icon3_inicon = null;
        this.Icon2_inicon = null;
        this.Icon1_inicon = null;
        this.day_myrank_txt = null;
        this.day_myjifen_txt = null;
        this.day_context_txt = null;
        this.EncryptedExchange_go = null;
        this.Obj_EncryptedExchange_go = null;
        this.Panel_EncryptedExchange_pn = null;
        this.Grid_EncryptedExchange_go = null;
        this.EncryptedExchangeNum_txt = null;
        this.EncryptedExchangeIcon_sp = null;
        this.Time_txt = null;
        this.NoData_txt = null;
        this.Recharge_go = null;
        this.JieDuan2_go = null;
        this.HongBao2_sp = null;
        this.YuanBaoNum2_txt = null;
        this.yuanbao1_sp = null;
        this.HongBao1_sp = null;
        this.YuanBaoNum_txt = null;
        this.LeiJiLingQu_go = null;
        this.LeiJiLingQu_txt = null;
        this.LeiJiLingQuNum_txt = null;
        this.LeiJiLingQu_txt = null;
        this.Btn_Phase1Open_sp = null;
        this.Phase1OpenTime_txt = null;
        this.Btn_Phase1Close_sp = null;
        this.Phase1CloseTime_txt = null;
        this.Btn_Phase2Open_sp = null;
        this.Phase2OpenTime_txt = null;
        this.Btn_Phase2Close_sp = null;
        this.Phase2CloseTime_txt = null;
        this.Title2_sp = null;
        this.RechargeQuota_txt = null;
        this.RechargeQuotaNum_txt = null;
        this.RedEnvelope_txt = null;
        this.RedEnvelopeNum_txt = null;
        this.RechargeDescription1_txt = null;
        this.RechargeDescription2_txt = null;
        this.Obj_Recharge_go = null;
        this.Panel_Recharge_pn = null;
        this.Grid_Recharge_go = null;
        this.bgRecharge_sp = null;
        this.Help_sp = null;
        this.UI_chongzhihongbao_go = null;
        this.Over_sp = null;
        this.ShuangBeiJingjichang_go = null;
        this.sbjjc_txt = null;
        this.sbjjcBtn_go = null;
        this.sbjjcValue_txt = null;
        
        // The final group is cleared last, matching its place at the end of OnAwake.
        this.OppoSign_go = null;
        this.oppotitle_txt = null;
        this.gotoOppo_go = null;
        this.oppoVipIcon_go = null;
        this.oppoVipDes_txt = null;
        this.oppoVipGiftDes_txt = null;
        this.oppoGetReward_sp = null;
        this.oppoGetReward_txt = null;
        this.oppoVip0Tips_txt = null;
        this.oppoDay1Icon_go = null;
        this.oppoDay2Icon_go = null;
        this.oppoDay3Icon_go = null;
        this.oppoDay4Icon_go = null;
        this.oppoDay5Icon_go = null;
        this.oppoDay6Icon_go = null;
        this.oppoDay7Icon_go = null;
        this.oppoDayItem_go = null;
        this.oppoliuguang_sp = null;
        this.oppoBoxClick_go = null;
        this.alreadyGet_go = null;
    }
}
