/*
 * Binds a hero information panel's view objects to typed fields and later releases them. OnAwake,
 * overriding the PanelBase hook, runs the base hook first. It then resolves its fields by fixed
 * slash-separated paths under mTransform, so the fields can only be used after it returns, and
 * each path must match the prefab hierarchy exactly. The expected hierarchy has a left column
 * (Obj_Left), a right area with one root object per section such as Sprite_jinhua_go or
 * Sprite_peiyang_go, a ParticleSysterm effects group, and a frame (Obj_Kuangjia) holding the tab
 * strip, navigation buttons and model display. OnDestroy runs the base hook, empties the star list
 * and nulls the other references.
 */
using System.Collections.Generic;
using UnityEngine;
using UI;

/// <summary>
/// Every field below is public but marked HideInInspector, so it stays out of the Inspector and
/// gets its value from OnAwake rather than from hand wiring. The declarations follow the same
/// section order as the lookups in OnAwake and the releases in OnDestroy, which keeps the three
/// lists easy to compare when a node is added or removed. A field added here without a matching
/// lookup keeps its default value.
/// </summary>
public class HeroInfoUIPanel : PanelBase
{
    /// <summary>
    /// These three icon sprites sit directly under Obj_Left, next to the star container and the
    /// name plate, so they are found without any intermediate node.
    /// </summary>
    [HideInInspector]
    public UISprite Sprite_camp_sp;                  //阵营图片
    [HideInInspector]
    public UISprite Sprite_attribut_sp;              //属性图片
    [HideInInspector]
    public UISprite Sprite_attack_sp;                //攻击方式图片
    [HideInInspector]
    public List<GameObject> Grid_star_list = new List<GameObject>();     //星级列表
    [HideInInspector]
    public UILabel Label_name_txt;                   //英雄名称

    [HideInInspector]
    public GameObject HeroAwakenBoomEffect_go;         //觉醒爆炸特效

    /// <summary>
    /// Root of a section whose labels, material holder, button and effect are all looked up beneath
    /// it. Because they are its descendants, changing this object's active state also hides or
    /// shows them in the hierarchy.
    /// </summary>
    [HideInInspector]
    public GameObject Sprite_jinhua_go;              //进化UI
    /// <summary>
    /// The subtitle, hero name and tip labels all share the Sprite_tile child of this section.
    /// </summary>
    [HideInInspector]
    public UILabel Label_jinhua_tile_txt;            //副标题
    [HideInInspector]
    public UILabel Label_jinhua_hero_name_txt;       //进化英雄名称
    [HideInInspector]
    public UILabel Label_jinhua_tip_txt;             //进化提升
    [HideInInspector]
    public GameObject Obj_jinhua_mat_go;             //进化材料
    [HideInInspector]
    public GameObject Button_jinhua_go;              //进化按钮
    [HideInInspector]
    public ParticleSystem ui_jinhua_ps;              //进化按钮发光

    /// <summary>
    /// Root of a larger section whose fields come from four children: Sprite_tile for the level
    /// labels, Obj_shengxing_att for the attribute labels, Obj_shengxing_skill for the skill and
    /// awakening block, and Obj_shengxing_operation for materials, counts and buttons.
    /// </summary>
    [HideInInspector]
    public GameObject Sprite_shengxing_go;           //升星UI
    /// <summary>
    /// This label and the next-level label below are children of the section's Sprite_tile node;
    /// the two attribute labels after them come from Obj_shengxing_att instead.
    /// </summary>
    [HideInInspector]
    public UILabel Label_shengxing_curLv_txt;        //等级
    [HideInInspector]
    public UILabel Label_shengxing_nextLv_txt;       //下一级
    [HideInInspector]
    public UILabel Label_shengxing_curAtt_txt;       //当前属性
    [HideInInspector]
    public UILabel Label_shengxing_nextAtt_txt;      //下一級屬性
    /// <summary>
    /// Typed as UIWidget rather than a concrete widget, so the GetComponent call in OnAwake accepts
    /// any component on that node that derives from UIWidget.
    /// </summary>
    [HideInInspector]
    public UIWidget Obj_shengxing_skill_inicon;      //獲得新技能
    /// <summary>
    /// The icon widget, this title label and the skill name label are siblings under
    /// Obj_shengxing_skill.
    /// </summary>
    [HideInInspector]
    public UILabel Label_shengxing_skill_tile_txt;   //獲得新技能标题
    [HideInInspector]
    public UILabel Label_shengxing_skill_name_txt;   //技能名称

    [HideInInspector]
    public GameObject HeroAwaken_go;                      //属性觉醒UI
    [HideInInspector]
    public UILabel AwakenLv_txt;                          //属性等级
    [HideInInspector]
    public GameObject AttKeyGo_go;                        //属性Key
    [HideInInspector]
    public GameObject AttValueGo_go;                      //属性值

    /// <summary>
    /// Holder under Obj_shengxing_operation; the material icon below and both of its particle
    /// systems are its descendants.
    /// </summary>
    [HideInInspector]
    public GameObject Obj_shengxing_mat_go;          //升星材料
    [HideInInspector]
    public UIWidget Obj_shengxing1_inicon;           //升星材料
    /// <summary>
    /// Both this effect and the trail effect below are found under the material icon, each one
    /// level below its own wrapper (ui_shengxing_waikuang and ui_shengxing01_tuowei).
    /// </summary>
    [HideInInspector]
    public ParticleSystem ui_shengxing01_ps;         //升星按钮发光特效
    [HideInInspector]
    public ParticleSystem ui_shengxing_tuowei01_ps;  //升星材料tuowei
    /// <summary>
    /// This sprite and the count label below both live in Sprite_shengxing_chipNum, which has no
    /// field of its own.
    /// </summary>
    [HideInInspector]
    public UISprite Sprite_shengxing_chipNum_sp;     //獲得碎片
    [HideInInspector]
    public UILabel Label_shengxing_num01_txt;        //碎片个数
    [HideInInspector]
    public GameObject Button_exchange_go;            //兑换按钮
    /// <summary>
    /// Parent of the button label and two particle systems under its targer child. It is also the
    /// parent of the two awakening effect objects, which hang directly off the button rather than
    /// under targer.
    /// </summary>
    [HideInInspector]
    public GameObject Button_shengxing_go;           //升星按钮
    [HideInInspector]
    public UILabel Label_shengxing_txt;              //升星按钮文字
    /// <summary>
    /// Although its name starts like ui_jinhua_ps, this one is found under Button_shengxing_go, not
    /// under Button_jinhua_go.
    /// </summary>
    [HideInInspector]
    public ParticleSystem ui_jinhua_shengxing_ps;    //进化按钮特效
    [HideInInspector]
    public ParticleSystem ui_shengxing_ps;           //升星特效
    /// <summary>
    /// Bound as a GameObject rather than a ParticleSystem component, like the hit object below, so
    /// only the GameObject itself is available through this field.
    /// </summary>
    [HideInInspector]
    public GameObject HeroAwakenEffect_go;           //英雄觉醒 1或者12格  进化、升星按钮显示特效
    [HideInInspector]
    public GameObject HeroAwakenEffectHit_go;        //英雄觉醒  特效
    /// <summary>
    /// This button and the info button below are siblings of Button_exchange_go under
    /// Obj_shengxing_operation, not children of it.
    /// </summary>
    [HideInInspector]
    public GameObject Button_exchangeHeroChip_go;    //兑换英雄碎片按钮
    [HideInInspector]
    public GameObject Button_AwakenInfo_go;          //10格提示按钮提示
    /// <summary>
    /// Root of a section where the power label is read from Obj_tile and every other bound child is
    /// under Panel_xiangqing_pn.
    /// </summary>
    [HideInInspector]
    public GameObject Sprite_xiangqing_go;           //详情UI
    [HideInInspector]
    public UILabel Label_xiangqing_power_txt;        //详细
    /// <summary>
    /// Bound as a UIPanel; the attribute labels, aptitude sprites, fate grid and summary block
    /// below are all inside it.
    /// </summary>
    [HideInInspector]
    public UIPanel Panel_xiangqing_pn;               //详情模板的范围
    /// <summary>
    /// Of the attribute values, only this left-column label and Label_attributValue4_txt in the
    /// right column are bound, from Label_attribut_left and Label_attribut_right respectively. No
    /// other value label in those columns is given a field.
    /// </summary>
    [HideInInspector]
    public UILabel Label_attributValue1_txt;         //左边属性一
    [HideInInspector]
    public UILabel Label_attributValue4_txt;         //右边属性四
    [HideInInspector]
    public UILabel Label_xq_level_txt;               //英雄等级
    /// <summary>
    /// The second aptitude sprite is found as a child of this first one, so moving or hiding this
    /// sprite carries the second one with it.
    /// </summary>
    [HideInInspector]
    public UISprite Sprite_zizhi1_sp;                //资质1
    [HideInInspector]
    public UISprite Sprite_zizhi2_sp;                //资质2
    /// <summary>
    /// Only the grid component under Obj_fate_bj is bound; its entries are not.
    /// </summary>
    [HideInInspector]
    public UIGrid Grid_heroFate_grd;                 //缘分档
    /// <summary>
    /// This object and its description label are the last children resolved from
    /// Panel_xiangqing_pn.
    /// </summary>
    [HideInInspector]
    public GameObject Obj_jianjie_go;                //简洁档
    [HideInInspector]
    public UILabel Label_jianjie_txt;                //简洁描述文本

    /// <summary>
    /// Root of a section split into three parts: Obj_level holds the level label, exp slider, its
    /// effect and text; Obj_attribute holds the left and right values; Obj_upgrade holds the button
    /// group and both buttons.
    /// </summary>
    [HideInInspector]
    public GameObject Sprite_shengji_go;             //等级
    [HideInInspector]
    public UILabel Label_sjLevel_txt;                //等级
    /// <summary>
    /// The particle system and the exp text label below are both children of this slider node, so
    /// they follow its position.
    /// </summary>
    [HideInInspector]
    public UISlider Slider_hero_exp_sdr;             //滑动条
    [HideInInspector]
    public ParticleSystem shengji_changtiaoguang_chang_ps;          //英雄升级动油经验条特效
    [HideInInspector]
    public UILabel Label_shengjiExp_txt;             //经验条文字
    /// <summary>
    /// The left and right values are siblings under Obj_attribute, separate from the level block.
    /// </summary>
    [HideInInspector]
    public UILabel Label_sjValueL_txt;               //左侧属性
    [HideInInspector]
    public UILabel Label_sjValueR_txt;               //右侧属性
    [HideInInspector]
    public GameObject Grid_shengji_anniu_go;         //升级按钮组
    [HideInInspector]
    public GameObject Button_one_go;                 //升级按钮
    [HideInInspector]
    public GameObject Button_five_go;                //升级5级按钮

    /// <summary>
    /// Root of a section where the point count label and the buy button hang under the
    /// Sprite_skillPoint_sp sprite, while the grid and the upgrade effect sit inside
    /// Panel_skill_pn.
    /// </summary>
    [HideInInspector]
    public GameObject Sprite_skill_go;               //技能档
    [HideInInspector]
    public UISprite Sprite_skillPoint_sp;            //技能点背景
    [HideInInspector]
    public UILabel Label_skillnum_txt;               //技能点数
    [HideInInspector]
    public GameObject Button_buy_skillPoint_go;      //购买技能点
    /// <summary>
    /// Panel that contains both the skill grid and the upgrade effect below.
    /// </summary>
    [HideInInspector]
    public UIPanel Panel_skill_pn;                   //滑动框
    [HideInInspector]
    public UIGrid Grid_skill_grd;                    //技能格子
    /// <summary>
    /// Resolved from a wrapper literally named "ui_jinengshengji (1)" inside Panel_skill_pn, so it
    /// lies in the same panel as the skill grid.
    /// </summary>
    [HideInInspector]
    public ParticleSystem ui_jinengshengji01_ps;     //技能升级按钮发光

    /// <summary>
    /// Root of a section divided into three parts: Obj_wuhun_level holds the two title labels;
    /// Obj_attribute holds the two values; Obj_wuhun_value holds the tip, totals, slider, upgrade
    /// button and auto button.
    /// </summary>
    [HideInInspector]
    public GameObject Sprite_wuhun_go;               //武魂档
    [HideInInspector]
    public UILabel Label_whtileL_txt;                //武魂等级
    [HideInInspector]
    public UILabel Label_whtileR_txt;                //可升阶
    /// <summary>
    /// Both value labels sit under Obj_attribute. The tip, total and cost labels come from
    /// Obj_wuhun_value, with total and cost each one level below their own Label_whSum and
    /// Label_whCost nodes.
    /// </summary>
    [HideInInspector]
    public UILabel Label_whValue1_txt;               //武魂属性1
    [HideInInspector]
    public UILabel Label_whValue2_txt;               //武魂属性2
    [HideInInspector]
    public UILabel Label_whtip_txt;                  //武魂当前激活数
    [HideInInspector]
    public UILabel Label_whSum_txt;                  //总量
    [HideInInspector]
    public UILabel Label_whCost_txt;                 //消耗
    /// <summary>
    /// Parent of the count label and the bar-full particle system below.
    /// </summary>
    [HideInInspector]
    public UISlider Slider_wuhun_sdr;                //武魂填充进度
    [HideInInspector]
    public UILabel Label_whCount_txt;                //数量
    [HideInInspector]
    public ParticleSystem ui_wuhun_tiao_bao_ps;      //武魂条满了的爆炸光
    /// <summary>
    /// Its targer child holds the button text, two particle systems and ui_wuhun_go; the auto
    /// button is a sibling of this button under Obj_wuhun_value.
    /// </summary>
    [HideInInspector]
    public GameObject Button_wuhun_go;               //武魂升阶按钮
    [HideInInspector]
    public UILabel Label_wuhun_button_txt;             //按钮文本
    [HideInInspector]
    public ParticleSystem ui_wuhun_tuowei_ps;          //升阶按钮发光特效
    /// <summary>
    /// Unlike the two particle fields on either side of it, this one is kept as a GameObject.
    /// </summary>
    [HideInInspector]
    public GameObject ui_wuhun_go;                     //按钮银河
    [HideInInspector]
    public ParticleSystem ui_wuhun_bao_ps;             //升阶特效
    /// <summary>
    /// A sibling of Button_wuhun_go under Obj_wuhun_value, with no effects or labels bound beneath
    /// it.
    /// </summary>
    [HideInInspector]
    public GameObject Button_whAuto_go;              //武魂自动升级按钮

    /// <summary>
    /// Root of a section with four stat rows under Obj_attribute (attack, life, Wdefense and
    /// Mdefense, in declaration order) and the action controls under Obj_peiyang. Each row has the
    /// same shape: an add label, three sibling indicator objects, and a slider node holding a bar
    /// sprite, a value label, two particle systems and one full-bar object. The fields below repeat
    /// that shape using the suffixes 01 to 04 and the words attack, hp, wf and mf.
    /// </summary>
    [HideInInspector]
    public GameObject Sprite_peiyang_go;             //培养档
    [HideInInspector]
    public UILabel Label_pyAttckAdd_txt;             //培养攻击增幅
    /// <summary>
    /// The up, down and unchanged indicators are three separate sibling objects under the row node,
    /// each with its own field, rather than one object with states.
    /// </summary>
    [HideInInspector]
    public GameObject ui_red01_go;                   //上升
    [HideInInspector]
    public GameObject ui_greend01_go;                //下降
    [HideInInspector]
    public GameObject ui_zero01_go;                  //不变
    [HideInInspector]
    public UISprite Sprite_py_attack_sp;             //培养攻击条
    [HideInInspector]
    public UILabel Label_pyAttckValue_txt;           //培养攻击值
    [HideInInspector]
    public ParticleSystem ui_peiyang_guangchangtiao_attack_ps;      //光长条
    [HideInInspector]
    public ParticleSystem ui_peiyang_guangchangtiao_hong_attack_ps; //光长条红
    [HideInInspector]
    public GameObject ui_peiyang_red_manji_go;       //进度条满颜色变化
    [HideInInspector]
    public UILabel Label_pyLifeAdd_txt;              //培养生命增幅
    [HideInInspector]
    public GameObject ui_red02_go;                   //上升
    [HideInInspector]
    public GameObject ui_greend02_go;                //下降
    [HideInInspector]
    public GameObject ui_zero02_go;                  //不变
    [HideInInspector]
    public UISprite Sprite_py_hp_sp;                 //培养HP条
    [HideInInspector]
    public UILabel Label_pyLifeValue_txt;            //培养生命值
    [HideInInspector]
    public ParticleSystem ui_peiyang_guangchangtiao_hp_ps;          //光长条
    [HideInInspector]
    public ParticleSystem ui_peiyang_guangchangtiao_hong_hp_ps;     //光长条红
    [HideInInspector]
    public GameObject ui_peiyang_green_manji_go;     //进度条满颜色变化
    [HideInInspector]
    public UILabel Label_pyWdefenseAdd_txt;          //培养物防增幅
    [HideInInspector]
    public GameObject ui_red03_go;                   //上升
    [HideInInspector]
    public GameObject ui_greend03_go;                //下降
    [HideInInspector]
    public GameObject ui_zero03_go;                  //不变
    [HideInInspector]
    public UISprite Sprite_py_phydef_sp;             //培养物防条
    [HideInInspector]
    public UILabel Label_pyWdefenseValue_txt;        //培养物防值
    [HideInInspector]
    public ParticleSystem ui_peiyang_guangchangtiao_wf_ps;          //光长条
    [HideInInspector]
    public ParticleSystem ui_peiyang_guangchangtiao_hong_wf_ps;     //光长条红
    [HideInInspector]
    public GameObject ui_peiyang_yellow_manji_go;    //进度条满颜色变化
    [HideInInspector]
    public UILabel Label_pyMdefenseAdd_txt;          //培养法防增幅
    [HideInInspector]
    public GameObject ui_red04_go;                   //上升
    [HideInInspector]
    public GameObject ui_greend04_go;                //下降
    [HideInInspector]
    public GameObject ui_zero04_go;                  //不变
    [HideInInspector]
    public UISprite Sprite_py_magdef_sp;             //培养法防条
    [HideInInspector]
    public UILabel Label_pyMdefenseValue_txt;        //培养法防值
    [HideInInspector]
    public ParticleSystem ui_peiyang_guangchangtiao_mf_ps;          //光长条
    [HideInInspector]
    public ParticleSystem ui_peiyang_guangchangtiao_hong_mf_ps;     //光长条红
    [HideInInspector]
    public GameObject ui_peiyang_blue_manji_go;      //进度条满颜色变化
    /// <summary>
    /// The hundred, ten and single buttons and both large buttons are direct children of
    /// Obj_peiyang.
    /// </summary>
    [HideInInspector]
    public GameObject Button_peiyang_hundred_go;     //培养100次按钮
    [HideInInspector]
    public GameObject Button_peiyang_ten_go;         //培养10次按钮
    [HideInInspector]
    public GameObject Button_peiyang_one_go;         //培养按钮
    [HideInInspector]
    public GameObject Button_pyguding_large_go;      //培养骨丹按钮
    /// <summary>
    /// The only field below a training button: it is a child of Button_pyguding_large_go, so it
    /// hides with that button.
    /// </summary>
    [HideInInspector]
    public GameObject effect_peiyangGuding_go;      //骨丹按钮点击效果
    [HideInInspector]
    public GameObject Button_peiyang_large_go;       //培养大按钮
    /// <summary>
    /// Each toggle owns a selection child holding its icons and labels: Obj_peiyangdan_selete for
    /// this one and Obj_yanbao_selete for the other.
    /// </summary>
    [HideInInspector]
    public UIToggle Toggle_pydanyao_tog;             //培养丹药toggle
    [HideInInspector]
    public UISprite Sprite_peiyangdan02_sp;          //培养丹药图片
    [HideInInspector]
    public UILabel Label_py_surplus_txt;             //培养丹药余量
    [HideInInspector]
    public UIToggle Toggle_pyyuanbao_tog;            //培养元宝toggle
    [HideInInspector]
    public UISprite Sprite_pyYuanbao_sp;             //培养元宝图片
    [HideInInspector]
    public UILabel Label_py_yuanbao_surplus_txt;     //培养元宝余量
    /// <summary>
    /// This sprite and the label below are found under the second toggle's Obj_yanbao_selete, not
    /// under the first toggle, so the second toggle holds two icon-and-label pairs.
    /// </summary>
    [HideInInspector]
    public UISprite Sprite_peiyangdan03_sp;          //培养骨丹图片
    [HideInInspector]
    public UILabel Label_py_peiyangdan_surplus_txt;  //培养骨丹余量
    /// <summary>
    /// This pair comes from Obj_peiyangdan_num, outside both toggles.
    /// </summary>
    [HideInInspector]
    public UISprite Sprite_peiyangdan01_sp;          //培养经验余量图片
    [HideInInspector]
    public UILabel Label_py_surplusSum_txt;          //培养经验余量

    /// <summary>
    /// Only the root is bound; nothing beneath it has a field, and it is a separate node from
    /// Sprite_loyaltysoul_go.
    /// </summary>
    [HideInInspector]
    public GameObject Sprite_zhanhun_go;             //战魂界面

    /// <summary>
    /// Root of a section with a title under Sprite_tile, attribute labels under Obj_Drum_att, a
    /// scrolling list under AttitudeList, and the upgrade controls under Obj_Drum_operation.
    /// </summary>
    [HideInInspector]
    public GameObject Sprite_wardrum_go;             //战鼓界面
    [HideInInspector]
    public UILabel Label_warDrum_tile_txt;           //战鼓标题
    /// <summary>
    /// The current and next attribute labels are siblings under Obj_Drum_att.
    /// </summary>
    [HideInInspector]
    public UILabel Label_Drum_curAtt_txt;            //战鼓当前属性
    [HideInInspector]
    public UILabel Label_Drum_nextAtt_txt;           //战鼓下一阶段属性
    /// <summary>
    /// Bound as a UIScrollView; the attitude grid below is its child.
    /// </summary>
    [HideInInspector]
    public UIScrollView HeroDrumAttitudeList_scl;    //战鼓态度
    [HideInInspector]
    public GameObject Grid_HeroDrumAttitude_go;      //战鼓态度列表
    /// <summary>
    /// Resolved through AttitudeList/ui_Effect, beside the scroll view rather than inside it.
    /// </summary>
    [HideInInspector]
    public GameObject UI_shenjiang_feisheng_boom_go; //战鼓态度 特效
    [HideInInspector]
    public GameObject Button_DrumLevel_go;           //战鼓升级
    /// <summary>
    /// This label is a child of Button_DrumLevel_go; the consumption object below is that button's
    /// sibling.
    /// </summary>
    [HideInInspector]
    public UILabel HeroDrumLevelUpBtn_txt;           //战鼓升级
    [HideInInspector]
    public GameObject HeroDrumConsum_go;             //战鼓升级消耗
    /// <summary>
    /// Found directly under Sprite_wardrum_go, outside the scroll view and its grid.
    /// </summary>
    [HideInInspector]
    public GameObject HeroDrumAttitudeItem_go;       //战鼓态度item

    /// <summary>
    /// Root of a section with the one-click wear button, position list, item list and description
    /// button as direct children, and the two level buttons and progress bar under
    /// Obj_Loyalty_operation.
    /// </summary>
    [HideInInspector]
    public GameObject Sprite_loyaltysoul_go;                //战魂档
    [HideInInspector]
    public GameObject Button_LoyaltyOnKeyWear_go;           //一键穿戴按钮
    /// <summary>
    /// Each of the three buttons in this section has its own NotifyP child. Button_LoyaltyLevel_go
    /// and Button_OnKeyLoyaltyLevel_go are different nodes with separate NotifyP components.
    /// </summary>
    [HideInInspector]
    public NotifyP Notifyp_loyaltySoul_Wear_ny;             //一键穿戴提示
    [HideInInspector]
    public GameObject Button_LoyaltyLevel_go;               //战魂进阶按钮
    [HideInInspector]
    public NotifyP Notifyp_loyaltySoul_Gift_ny;             //战魂提示
    [HideInInspector]
    public GameObject Button_OnKeyLoyaltyLevel_go;          //战魂进阶按钮
    [HideInInspector]
    public NotifyP Notifyp_loyaltySoul_OneKeyGift_ny;       //战魂进阶进阶提示
    /// <summary>
    /// The progress label and the particle system below are children of this slider; the name label
    /// is its sibling under LoyaltyJinDu.
    /// </summary>
    [HideInInspector]
    public UISlider Slider_LoyaltyJinDu_sdr;                //进度条
    [HideInInspector]
    public UILabel Label_LoyaltyJinDuValue_txt;             //进度条值
    /// <summary>
    /// Resolved from the slider's Loyalty_changtiaoguang_chang wrapper, so it moves with the
    /// progress bar.
    /// </summary>
    [HideInInspector]
    public ParticleSystem Loyalty_changtiaoguang_chang_ps;
    [HideInInspector]
    public UILabel LoyaltyJinDuName_txt;                    //战魂属性名
    /// <summary>
    /// Parent of four position nodes, One to Four, each resolved together with its single icon
    /// child.
    /// </summary>
    [HideInInspector]
    public GameObject LoyaltyWearPositionList_go;           //位置组
    [HideInInspector]
    public GameObject LoyaltyPositionOne_go;                //大扣子
    /// <summary>
    /// Each icon object is the only bound child of its position node, so hiding a position hides
    /// its icon too.
    /// </summary>
    [HideInInspector]
    public GameObject LoyaltyWearIconOne_go;                //大扣子ICON
    [HideInInspector]
    public GameObject LoyaltyPositionTwo_go;                //大扣子
    [HideInInspector]
    public GameObject LoyaltyWearIconTwo_go;                //大扣子ICON
    [HideInInspector]
    public GameObject LoyaltyPositionThree_go;              //小扣子
    [HideInInspector]
    public GameObject LoyaltyWearIconThree_go;              //小扣子Icon
    [HideInInspector]
    public GameObject LoyaltyPositionFour_go;               //小扣子
    [HideInInspector]
    public GameObject LoyaltyWearIconFour_go;               //小扣子Icon
    /// <summary>
    /// A direct child of Sprite_loyaltysoul_go, not of the position list.
    /// </summary>
    [HideInInspector]
    public GameObject LoyaltyWearItemList_go;               //穿戴物品数组
    [HideInInspector]
    public GameObject Button_LoyaltySoulDescription_go;     //战魂介绍
    /// <summary>
    /// Declared next to the loyalty fields, but resolved from the ParticleSysterm group at the
    /// panel root, as are the two fields after it.
    /// </summary>
    [HideInInspector]
    public ParticleSystem ui_renwu_shengji_ps;              //英雄升级动物特效

    /// <summary>
    /// Separate from ui_shengxing_tuowei01_ps, which sits under the material icon; this one is
    /// under ParticleSysterm/ui_shengxing_tuowei.
    /// </summary>
    [HideInInspector]
    public ParticleSystem ui_shengxing_tuowei_ps;    //升星按钮tuowei
    [HideInInspector]
    public ParticleSystem ui_shengxing_xing_ps;      //飞星

    /// <summary>
    /// Tab strip under Obj_Kuangjia. Each tab is bound as a UISprite and most also have a NotifyP
    /// child, but Button_xiangqingi_tag_sp and Button_wuhun_tag_sp have none.
    /// </summary>
    [HideInInspector]
    public GameObject GridTag1_go;                   //标签栏
    [HideInInspector]
    public UISprite Button_jinhua_tag_sp;            //进化按钮
    [HideInInspector]
    public NotifyP Notifyp_jinhua_tag_ny;            //进化提示
    [HideInInspector]
    public UISprite Button_shengxing_tag_sp;         //升星按钮
    [HideInInspector]
    public NotifyP Notifyp_shengxing_tag_ny;         //升星提示
    [HideInInspector]
    public UISprite Button_shengji_tag_sp;           //升级按钮
    [HideInInspector]
    public NotifyP Notifyp_shengji_tag_ny;           //升级提示
    [HideInInspector]
    public UISprite Button_jineng_tag_sp;            //技能按钮
    [HideInInspector]
    public NotifyP Notifyp_jineng_tag_ny;            //技能提示
    [HideInInspector]
    public UISprite Button_xiangqingi_tag_sp;        //详情按钮
    [HideInInspector]
    public UISprite Button_peiyang_tag_sp;           //培养按钮
    [HideInInspector]
    public NotifyP Notifyp_peiyang_tag_ny;           //培养提示
    [HideInInspector]
    public UISprite Button_wuhun_tag_sp;             //武魂按钮
    /// <summary>
    /// Button_zhanhun_tag_sp and Button_loyaltySoul_tag_sp are two separate tabs, each with its own
    /// NotifyP.
    /// </summary>
    [HideInInspector]
    public UISprite Button_zhanhun_tag_sp;           //战魂按钮
    [HideInInspector]
    public NotifyP Notifyp_zhanhun_tag_ny;           //战魂提示
    [HideInInspector]
    public UISprite Button_warDrum_tag_sp;           //战鼓按钮
    [HideInInspector]
    public NotifyP Notifyp_warDrum_tag_ny;           //战鼓提示
    [HideInInspector]
    public UISprite Button_loyaltySoul_tag_sp;       //战魂按钮
    [HideInInspector]
    public NotifyP Notifyp_loyaltySoul_tag_ny;       //战魂提示
    /// <summary>
    /// The close, left, right and change buttons are direct children of Obj_Kuangjia, outside the
    /// tab strip.
    /// </summary>
    [HideInInspector]
    public GameObject Button_close_go;               //关闭按钮
    [HideInInspector]
    public GameObject Button_left_go;                //左
    [HideInInspector]
    public GameObject Button_right_go;               //右
    [HideInInspector]
    public GameObject Button_changeTog_go;           //变异详情按钮

    /// <summary>
    /// Found under Obj_Kuangjia as a UIFBXDisplaySprite component; it is the last reference
    /// resolved in OnAwake and released in OnDestroy.
    /// </summary>
    [HideInInspector]
    public UIFBXDisplaySprite Texture_hero_fbx;           //英雄模型

    /// <summary>
    /// Resolves the view references in a fixed order by path from mTransform. Each line takes
    /// either .gameObject or GetComponent on the Transform that Find returns. If a path no longer
    /// matches the prefab, Find returns null and that line throws, leaving every field after it
    /// unassigned. A node that exists but lacks the requested component does not throw; the problem
    /// only shows when that field is used.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        // Runs first because every lookup below goes through mTransform, which this method reads
        // but never sets.
        base.OnAwake(viewGO);

        // Transform.Find treats "/" as a separator and matches each segment by exact name,
        // starting from mTransform's children. It also finds inactive objects, so sections may be
        // inactive in the prefab.
        Sprite_camp_sp = mTransform.Find("Obj_Left/Sprite_camp_sp").GetComponent<UISprite>();
        Sprite_attribut_sp = mTransform.Find("Obj_Left/Sprite_attribut_sp").GetComponent<UISprite>();
        Sprite_attack_sp = mTransform.Find("Obj_Left/Sprite_attack_sp").GetComponent<UISprite>();
        // Kept as a local Transform because only the children are stored, not the container.
        Transform t_Grid_star_list = mTransform.Find("Obj_Left/Grid_star_list");
        // Appends rather than replaces, so it relies on the list being empty on entry. That holds
        // for a new instance and after OnDestroy's Clear. A container with zero children leaves
        // the list empty.
        for (int i = 0; i < t_Grid_star_list.childCount; i++)
        {
            Grid_star_list.Add(t_Grid_star_list.GetChild(i).gameObject);
        }
        Label_name_txt = mTransform.Find("Obj_Left/Sprite_name/Label_name_txt").GetComponent<UILabel>();

        HeroAwakenBoomEffect_go = mTransform.Find("Obj_Left/HeroAwakenBoomEffect_go").gameObject;

        // From here on, each section's root is resolved before its descendants, but the descendant
        // paths are full paths from mTransform and do not reuse the root reference.
        Sprite_jinhua_go = mTransform.Find("Obj_Right/Sprite_jinhua_go").gameObject;
        Label_jinhua_tile_txt = mTransform.Find("Obj_Right/Sprite_jinhua_go/Sprite_tile/Label_jinhua_tile_txt").GetComponent<UILabel>();
        Label_jinhua_hero_name_txt = mTransform.Find("Obj_Right/Sprite_jinhua_go/Sprite_tile/Label_jinhua_hero_name_txt").GetComponent<UILabel>();
        Label_jinhua_tip_txt = mTransform.Find("Obj_Right/Sprite_jinhua_go/Sprite_tile/Label_jinhua_tip_txt").GetComponent<UILabel>();
        Obj_jinhua_mat_go = mTransform.Find("Obj_Right/Sprite_jinhua_go/Obj_jinhua_mat_go").gameObject;
        Button_jinhua_go = mTransform.Find("Obj_Right/Sprite_jinhua_go/Button_jinhua_go").gameObject;
        // Segments such as "targer" must match node names exactly as they are; renaming a node in
        // the prefab means changing every path that passes through it.
        ui_jinhua_ps = mTransform.Find("Obj_Right/Sprite_jinhua_go/Button_jinhua_go/targer/ui_jinhua/ui_jinhua_ps").GetComponent<ParticleSystem>();

        Sprite_shengxing_go = mTransform.Find("Obj_Right/Sprite_shengxing_go").gameObject;
        Label_shengxing_curLv_txt = mTransform.Find("Obj_Right/Sprite_shengxing_go/Sprite_tile/Label_shengxing_curLv_txt").GetComponent<UILabel>();
        Label_shengxing_nextLv_txt = mTransform.Find("Obj_Right/Sprite_shengxing_go/Sprite_tile/Label_shengxing_nextLv_txt").GetComponent<UILabel>();
        Label_shengxing_curAtt_txt = mTransform.Find("Obj_Right/Sprite_shengxing_go/Obj_shengxing_att/Label_shengxing_curAtt_txt").GetComponent<UILabel>();
        Label_shengxing_nextAtt_txt = mTransform.Find("Obj_Right/Sprite_shengxing_go/Obj_shengxing_att/Label_shengxing_nextAtt_txt").GetComponent<UILabel>();
        Obj_shengxing_skill_inicon = mTransform.Find("Obj_Right/Sprite_shengxing_go/Obj_shengxing_skill/Obj_shengxing_skill_inicon").GetComponent<UIWidget>();
        Label_shengxing_skill_tile_txt = mTransform.Find("Obj_Right/Sprite_shengxing_go/Obj_shengxing_skill/Label_shengxing_skill_tile_txt").GetComponent<UILabel>();
        Label_shengxing_skill_name_txt = mTransform.Find("Obj_Right/Sprite_shengxing_go/Obj_shengxing_skill/Label_shengxing_skill_name_txt").GetComponent<UILabel>();

        HeroAwaken_go = mTransform.Find("Obj_Right/Sprite_shengxing_go/Obj_shengxing_skill/HeroAwaken_go").gameObject;
        AwakenLv_txt = mTransform.Find("Obj_Right/Sprite_shengxing_go/Obj_shengxing_skill/HeroAwaken_go/AwakenLv_txt").GetComponent<UILabel>();
        AttKeyGo_go = mTransform.Find("Obj_Right/Sprite_shengxing_go/Obj_shengxing_skill/HeroAwaken_go/AttKeyGo_go").gameObject;
        AttValueGo_go = mTransform.Find("Obj_Right/Sprite_shengxing_go/Obj_shengxing_skill/HeroAwaken_go/AttValueGo_go").gameObject;

        // The material holder and everything under it are reached through Obj_shengxing_operation,
        // the same node that holds the chip count, both exchange buttons and the star-up button.
        Obj_shengxing_mat_go = mTransform.Find("Obj_Right/Sprite_shengxing_go/Obj_shengxing_operation/Obj_shengxing_mat_go").gameObject;
        Obj_shengxing1_inicon = mTransform.Find("Obj_Right/Sprite_shengxing_go/Obj_shengxing_operation/Obj_shengxing_mat_go/Obj_shengxing1_inicon").GetComponent<UIWidget>();
        ui_shengxing01_ps = mTransform.Find("Obj_Right/Sprite_shengxing_go/Obj_shengxing_operation/Obj_shengxing_mat_go/Obj_shengxing1_inicon/ui_shengxing_waikuang/ui_shengxing01_ps").GetComponent<ParticleSystem>();
        ui_shengxing_tuowei01_ps = mTransform.Find("Obj_Right/Sprite_shengxing_go/Obj_shengxing_operation/Obj_shengxing_mat_go/Obj_shengxing1_inicon/ui_shengxing01_tuowei/ui_shengxing_tuowei01_ps").GetComponent<ParticleSystem>();
        Sprite_shengxing_chipNum_sp = mTransform.Find("Obj_Right/Sprite_shengxing_go/Obj_shengxing_operation/Sprite_shengxing_chipNum/Sprite_shengxing_chipNum_sp").GetComponent<UISprite>();
        Label_shengxing_num01_txt = mTransform.Find("Obj_Right/Sprite_shengxing_go/Obj_shengxing_operation/Sprite_shengxing_chipNum/Label_shengxing_num01_txt").GetComponent<UILabel>();
        Button_exchange_go = mTransform.Find("Obj_Right/Sprite_shengxing_go/Obj_shengxing_operation/Button_exchange_go").gameObject;
        Button_shengxing_go = mTransform.Find("Obj_Right/Sprite_shengxing_go/Obj_shengxing_operation/Button_shengxing_go").gameObject;
        Label_shengxing_txt = mTransform.Find("Obj_Right/Sprite_shengxing_go/Obj_shengxing_operation/Button_shengxing_go/targer/Label_shengxing_txt").GetComponent<UILabel>();
        ui_jinhua_shengxing_ps = mTransform.Find("Obj_Right/Sprite_shengxing_go/Obj_shengxing_operation/Button_shengxing_go/targer/ui_jinhua_shengxing/ui_jinhua_shengxing_ps").GetComponent<ParticleSystem>();
        ui_shengxing_ps = mTransform.Find("Obj_Right/Sprite_shengxing_go/Obj_shengxing_operation/Button_shengxing_go/targer/ui_shengxing/ui_shengxing_ps").GetComponent<ParticleSystem>();
        HeroAwakenEffect_go = mTransform.Find("Obj_Right/Sprite_shengxing_go/Obj_shengxing_operation/Button_shengxing_go/HeroAwakenEffect_go").gameObject;
        HeroAwakenEffectHit_go = mTransform.Find("Obj_Right/Sprite_shengxing_go/Obj_shengxing_operation/Button_shengxing_go/HeroAwakenEffectHit_go").gameObject;

        Button_exchangeHeroChip_go = mTransform.Find("Obj_Right/Sprite_shengxing_go/Obj_shengxing_operation/Button_exchangeHeroChip_go").gameObject;
        Button_AwakenInfo_go = mTransform.Find("Obj_Right/Sprite_shengxing_go/Obj_shengxing_operation/Button_AwakenInfo_go").gameObject;

        Sprite_xiangqing_go = mTransform.Find("Obj_Right/Sprite_xiangqing_go").gameObject;
        Label_xiangqing_power_txt = mTransform.Find("Obj_Right/Sprite_xiangqing_go/Obj_tile/Label_xiangqing_power_txt").GetComponent<UILabel>();
        Panel_xiangqing_pn = mTransform.Find("Obj_Right/Sprite_xiangqing_go/Panel_xiangqing_pn").GetComponent<UIPanel>();
        Label_attributValue1_txt = mTransform.Find("Obj_Right/Sprite_xiangqing_go/Panel_xiangqing_pn/Obj_attribut/Label_attribut_left/Label_attributValue1_txt").GetComponent<UILabel>();
        Label_attributValue4_txt = mTransform.Find("Obj_Right/Sprite_xiangqing_go/Panel_xiangqing_pn/Obj_attribut/Label_attribut_right/Label_attributValue4_txt").GetComponent<UILabel>();
        Label_xq_level_txt = mTransform.Find("Obj_Right/Sprite_xiangqing_go/Panel_xiangqing_pn/Obj_attribut/Label_level/Label_xq_level_txt").GetComponent<UILabel>();
        Sprite_zizhi1_sp = mTransform.Find("Obj_Right/Sprite_xiangqing_go/Panel_xiangqing_pn/Obj_attribut/Label_zizhi/Sprite_zizhi1_sp").GetComponent<UISprite>();
        // This path runs through Sprite_zizhi1_sp, the node bound on the previous line, down to
        // its child.
        Sprite_zizhi2_sp = mTransform.Find("Obj_Right/Sprite_xiangqing_go/Panel_xiangqing_pn/Obj_attribut/Label_zizhi/Sprite_zizhi1_sp/Sprite_zizhi2_sp").GetComponent<UISprite>();
        Grid_heroFate_grd = mTransform.Find("Obj_Right/Sprite_xiangqing_go/Panel_xiangqing_pn/Obj_fate_bj/Grid_heroFate_grd").GetComponent<UIGrid>();
        Obj_jianjie_go = mTransform.Find("Obj_Right/Sprite_xiangqing_go/Panel_xiangqing_pn/Obj_jianjie_go").gameObject;
        Label_jianjie_txt = mTransform.Find("Obj_Right/Sprite_xiangqing_go/Panel_xiangqing_pn/Obj_jianjie_go/Label_jianjie_txt").GetComponent<UILabel>();

        Sprite_shengji_go = mTransform.Find("Obj_Right/Sprite_shengji_go").gameObject;
        Label_sjLevel_txt = mTransform.Find("Obj_Right/Sprite_shengji_go/Obj_level/Label_sjLevel/Label_sjLevel_txt").GetComponent<UILabel>();
        Slider_hero_exp_sdr = mTransform.Find("Obj_Right/Sprite_shengji_go/Obj_level/Slider_hero_exp_sdr").GetComponent<UISlider>();
        shengji_changtiaoguang_chang_ps = mTransform.Find("Obj_Right/Sprite_shengji_go/Obj_level/Slider_hero_exp_sdr/shengji_changtiaoguang_chang/shengji_changtiaoguang_chang_ps").GetComponent<ParticleSystem>();
        Label_shengjiExp_txt = mTransform.Find("Obj_Right/Sprite_shengji_go/Obj_level/Slider_hero_exp_sdr/Label_shengjiExp_txt").GetComponent<UILabel>();
        Label_sjValueL_txt = mTransform.Find("Obj_Right/Sprite_shengji_go/Obj_attribute/Label_sjValueL_txt").GetComponent<UILabel>();
        Label_sjValueR_txt = mTransform.Find("Obj_Right/Sprite_shengji_go/Obj_attribute/Label_sjValueR_txt").GetComponent<UILabel>();
        Grid_shengji_anniu_go = mTransform.Find("Obj_Right/Sprite_shengji_go/Obj_upgrade/Grid_shengji_anniu_go").gameObject;
        Button_one_go = mTransform.Find("Obj_Right/Sprite_shengji_go/Obj_upgrade/Button_one_go").gameObject;
        Button_five_go = mTransform.Find("Obj_Right/Sprite_shengji_go/Obj_upgrade/Button_five_go").gameObject;

        Sprite_skill_go = mTransform.Find("Obj_Right/Sprite_skill_go").gameObject;
        Sprite_skillPoint_sp = mTransform.Find("Obj_Right/Sprite_skill_go/Sprite_skillPoint_sp").GetComponent<UISprite>();
        Label_skillnum_txt = mTransform.Find("Obj_Right/Sprite_skill_go/Sprite_skillPoint_sp/Label_skillnum_txt").GetComponent<UILabel>();
        Button_buy_skillPoint_go = mTransform.Find("Obj_Right/Sprite_skill_go/Sprite_skillPoint_sp/Button_buy_skillPoint_go").gameObject;
        Panel_skill_pn = mTransform.Find("Obj_Right/Sprite_skill_go/Panel_skill_pn").GetComponent<UIPanel>();
        Grid_skill_grd = mTransform.Find("Obj_Right/Sprite_skill_go/Panel_skill_pn/Grid_skill_grd").GetComponent<UIGrid>();
        // Names containing spaces and parentheses, such as "ui_jinengshengji (1)", are single path
        // segments and must keep the space and brackets.
        ui_jinengshengji01_ps = mTransform.Find("Obj_Right/Sprite_skill_go/Panel_skill_pn/ui_jinengshengji (1)/ui_jinengshengji01_ps").GetComponent<ParticleSystem>();

        Sprite_wuhun_go = mTransform.Find("Obj_Right/Sprite_wuhun_go").gameObject;
        Label_whtileL_txt = mTransform.Find("Obj_Right/Sprite_wuhun_go/Obj_wuhun_level/Label_whtileL_txt").GetComponent<UILabel>();
        Label_whtileR_txt = mTransform.Find("Obj_Right/Sprite_wuhun_go/Obj_wuhun_level/Label_whtileR_txt").GetComponent<UILabel>();
        Label_whValue1_txt = mTransform.Find("Obj_Right/Sprite_wuhun_go/Obj_attribute/Label_whValue1_txt").GetComponent<UILabel>();
        Label_whValue2_txt = mTransform.Find("Obj_Right/Sprite_wuhun_go/Obj_attribute/Label_whValue2_txt").GetComponent<UILabel>();
        Label_whtip_txt = mTransform.Find("Obj_Right/Sprite_wuhun_go/Obj_wuhun_value/Label_whtip_txt").GetComponent<UILabel>();
        Label_whSum_txt = mTransform.Find("Obj_Right/Sprite_wuhun_go/Obj_wuhun_value/Label_whSum/Label_whSum_txt").GetComponent<UILabel>();
        Label_whCost_txt = mTransform.Find("Obj_Right/Sprite_wuhun_go/Obj_wuhun_value/Label_whCost/Label_whCost_txt").GetComponent<UILabel>();
        Slider_wuhun_sdr = mTransform.Find("Obj_Right/Sprite_wuhun_go/Obj_wuhun_value/Slider_wuhun_sdr").GetComponent<UISlider>();
        Label_whCount_txt = mTransform.Find("Obj_Right/Sprite_wuhun_go/Obj_wuhun_value/Slider_wuhun_sdr/Label_whCount_txt").GetComponent<UILabel>();
        ui_wuhun_tiao_bao_ps = mTransform.Find("Obj_Right/Sprite_wuhun_go/Obj_wuhun_value/Slider_wuhun_sdr/ui_wuhun_tiao_bao/ui_wuhun_tiao_bao_ps").GetComponent<ParticleSystem>();
        Button_wuhun_go = mTransform.Find("Obj_Right/Sprite_wuhun_go/Obj_wuhun_value/Button_wuhun_go").gameObject;
        Label_wuhun_button_txt = mTransform.Find("Obj_Right/Sprite_wuhun_go/Obj_wuhun_value/Button_wuhun_go/targer/Label_wuhun_button_txt").GetComponent<UILabel>();
        ui_wuhun_tuowei_ps = mTransform.Find("Obj_Right/Sprite_wuhun_go/Obj_wuhun_value/Button_wuhun_go/targer/ui_wuhun_tuowei/ui_wuhun_tuowei_ps").GetComponent<ParticleSystem>();
        ui_wuhun_go = mTransform.Find("Obj_Right/Sprite_wuhun_go/Obj_wuhun_value/Button_wuhun_go/targer/ui_wuhun_go").gameObject;
        ui_wuhun_bao_ps = mTransform.Find("Obj_Right/Sprite_wuhun_go/Obj_wuhun_value/Button_wuhun_go/targer/ui_wuhun_bao/ui_wuhun_bao_ps").GetComponent<ParticleSystem>();

        Button_whAuto_go = mTransform.Find("Obj_Right/Sprite_wuhun_go/Obj_wuhun_value/Button_whAuto_go").gameObject;

        // Each stat row is resolved completely, from add label through indicators, bar, value,
        // effects and full-bar object, before the next row starts.
        Sprite_peiyang_go = mTransform.Find("Obj_Right/Sprite_peiyang_go").gameObject;
        Label_pyAttckAdd_txt = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_attack/Label_pyAttckAdd_txt").GetComponent<UILabel>();
        ui_red01_go = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_attack/ui_red01_go").gameObject;
        ui_greend01_go = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_attack/ui_greend01_go").gameObject;
        ui_zero01_go = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_attack/ui_zero01_go").gameObject;
        Sprite_py_attack_sp = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_attack/Sprite_slider/Sprite_py_attack_sp").GetComponent<UISprite>();
        Label_pyAttckValue_txt = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_attack/Sprite_slider/Label_pyAttckValue_txt").GetComponent<UILabel>();
        // The slider and wrapper suffixes differ per row, so each path here is specific to its
        // row; copying a path between rows binds the wrong node or throws.
        ui_peiyang_guangchangtiao_attack_ps = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_attack/Sprite_slider/ui_peiyang_guangchangtiao (3)/ui_peiyang_guangchangtiao_attack_ps").GetComponent<ParticleSystem>();
        ui_peiyang_guangchangtiao_hong_attack_ps = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_attack/Sprite_slider/ui_peiyang_guangchangtiao_hong/ui_peiyang_guangchangtiao_hong_attack_ps").GetComponent<ParticleSystem>();
        ui_peiyang_red_manji_go = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_attack/Sprite_slider/ui_peiyang_red_manji_go").gameObject;
        Label_pyLifeAdd_txt = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_life/Label_pyLifeAdd_txt").GetComponent<UILabel>();
        ui_red02_go = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_life/ui_red02_go").gameObject;
        ui_greend02_go = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_life/ui_greend02_go").gameObject;
        ui_zero02_go = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_life/ui_zero02_go").gameObject;
        Sprite_py_hp_sp = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_life/Sprite_slider (1)/Sprite_py_hp_sp").GetComponent<UISprite>();
        Label_pyLifeValue_txt = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_life/Sprite_slider (1)/Label_pyLifeValue_txt").GetComponent<UILabel>();
        ui_peiyang_guangchangtiao_hp_ps = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_life/Sprite_slider (1)/ui_peiyang_guangchangtiao (2)/ui_peiyang_guangchangtiao_hp_ps").GetComponent<ParticleSystem>();
        ui_peiyang_guangchangtiao_hong_hp_ps = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_life/Sprite_slider (1)/ui_peiyang_guangchangtiao_hong (1)/ui_peiyang_guangchangtiao_hong_hp_ps").GetComponent<ParticleSystem>();
        ui_peiyang_green_manji_go = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_life/Sprite_slider (1)/ui_peiyang_green_manji_go").gameObject;
        Label_pyWdefenseAdd_txt = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_Wdefense/Label_pyWdefenseAdd_txt").GetComponent<UILabel>();
        ui_red03_go = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_Wdefense/ui_red03_go").gameObject;
        ui_greend03_go = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_Wdefense/ui_greend03_go").gameObject;
        ui_zero03_go = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_Wdefense/ui_zero03_go").gameObject;
        Sprite_py_phydef_sp = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_Wdefense/Sprite_slider (2)/Sprite_py_phydef_sp").GetComponent<UISprite>();
        Label_pyWdefenseValue_txt = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_Wdefense/Sprite_slider (2)/Label_pyWdefenseValue_txt").GetComponent<UILabel>();
        ui_peiyang_guangchangtiao_wf_ps = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_Wdefense/Sprite_slider (2)/ui_peiyang_guangchangtiao (1)/ui_peiyang_guangchangtiao_wf_ps").GetComponent<ParticleSystem>();
        ui_peiyang_guangchangtiao_hong_wf_ps = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_Wdefense/Sprite_slider (2)/ui_peiyang_guangchangtiao_hong (2)/ui_peiyang_guangchangtiao_hong_wf_ps").GetComponent<ParticleSystem>();
        ui_peiyang_yellow_manji_go = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_Wdefense/Sprite_slider (2)/ui_peiyang_yellow_manji_go").gameObject;
        Label_pyMdefenseAdd_txt = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_Mdefense/Label_pyMdefenseAdd_txt").GetComponent<UILabel>();
        ui_red04_go = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_Mdefense/ui_red04_go").gameObject;
        ui_greend04_go = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_Mdefense/ui_greend04_go").gameObject;
        ui_zero04_go = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_Mdefense/ui_zero04_go").gameObject;
        Sprite_py_magdef_sp = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_Mdefense/Sprite_slider (3)/Sprite_py_magdef_sp").GetComponent<UISprite>();
        Label_pyMdefenseValue_txt = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_Mdefense/Sprite_slider (3)/Label_pyMdefenseValue_txt").GetComponent<UILabel>();
        ui_peiyang_guangchangtiao_mf_ps = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_Mdefense/Sprite_slider (3)/ui_peiyang_guangchangtiao/ui_peiyang_guangchangtiao_mf_ps").GetComponent<ParticleSystem>();
        ui_peiyang_guangchangtiao_hong_mf_ps = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_Mdefense/Sprite_slider (3)/ui_peiyang_guangchangtiao_hong (3)/ui_peiyang_guangchangtiao_hong_mf_ps").GetComponent<ParticleSystem>();
        ui_peiyang_blue_manji_go = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_attribute/Sprite_py_Mdefense/Sprite_slider (3)/ui_peiyang_blue_manji_go").gameObject;
        Button_peiyang_hundred_go = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_peiyang/Button_peiyang_hundred_go").gameObject;
        Button_peiyang_ten_go = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_peiyang/Button_peiyang_ten_go").gameObject;
        Button_peiyang_one_go = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_peiyang/Button_peiyang_one_go").gameObject;
        Button_pyguding_large_go = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_peiyang/Button_pyguding_large_go").gameObject;
        effect_peiyangGuding_go = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_peiyang/Button_pyguding_large_go/effect_peiyangGuding_go").gameObject;
        Button_peiyang_large_go = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_peiyang/Button_peiyang_large_go").gameObject;
        Toggle_pydanyao_tog = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_peiyang/Toggle_pydanyao_tog").GetComponent<UIToggle>();
        Sprite_peiyangdan02_sp = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_peiyang/Toggle_pydanyao_tog/Obj_peiyangdan_selete/Sprite_peiyangdan02_sp").GetComponent<UISprite>();
        Label_py_surplus_txt = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_peiyang/Toggle_pydanyao_tog/Obj_peiyangdan_selete/Label_py_surplus_txt").GetComponent<UILabel>();
        Toggle_pyyuanbao_tog = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_peiyang/Toggle_pyyuanbao_tog").GetComponent<UIToggle>();
        Sprite_pyYuanbao_sp = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_peiyang/Toggle_pyyuanbao_tog/Obj_yanbao_selete/Sprite_pyYuanbao_sp").GetComponent<UISprite>();
        Label_py_yuanbao_surplus_txt = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_peiyang/Toggle_pyyuanbao_tog/Obj_yanbao_selete/Label_py_yuanbao_surplus_txt").GetComponent<UILabel>();
        // Both of these paths go through Toggle_pyyuanbao_tog, not the first toggle.
        Sprite_peiyangdan03_sp = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_peiyang/Toggle_pyyuanbao_tog/Obj_yanbao_selete/Sprite_peiyangdan03_sp").GetComponent<UISprite>();
        Label_py_peiyangdan_surplus_txt = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_peiyang/Toggle_pyyuanbao_tog/Obj_yanbao_selete/Label_py_peiyangdan_surplus_txt").GetComponent<UILabel>();
        Sprite_peiyangdan01_sp = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_peiyang/Obj_peiyangdan_num/Sprite_peiyangdan01_sp").GetComponent<UISprite>();
        Label_py_surplusSum_txt = mTransform.Find("Obj_Right/Sprite_peiyang_go/Obj_peiyang/Obj_peiyangdan_num/Label_py_surplusSum_txt").GetComponent<UILabel>();

        Sprite_zhanhun_go = mTransform.Find("Obj_Right/Sprite_zhanhun_go").gameObject;

        Sprite_wardrum_go = mTransform.Find("Obj_Right/Sprite_wardrum_go").gameObject;
        Label_warDrum_tile_txt = mTransform.Find("Obj_Right/Sprite_wardrum_go/Sprite_tile/Label_warDrum_tile_txt").GetComponent<UILabel>();
        Label_Drum_curAtt_txt = mTransform.Find("Obj_Right/Sprite_wardrum_go/Obj_Drum_att/Label_Drum_curAtt_txt").GetComponent<UILabel>();
        Label_Drum_nextAtt_txt = mTransform.Find("Obj_Right/Sprite_wardrum_go/Obj_Drum_att/Label_Drum_nextAtt_txt").GetComponent<UILabel>();
        HeroDrumAttitudeList_scl = mTransform.Find("Obj_Right/Sprite_wardrum_go/AttitudeList/HeroDrumAttitudeList_scl").GetComponent<UIScrollView>();
        Grid_HeroDrumAttitude_go = mTransform.Find("Obj_Right/Sprite_wardrum_go/AttitudeList/HeroDrumAttitudeList_scl/Grid_HeroDrumAttitude_go").gameObject;
        UI_shenjiang_feisheng_boom_go = mTransform.Find("Obj_Right/Sprite_wardrum_go/AttitudeList/ui_Effect/UI_shenjiang_feisheng_boom_go").gameObject;
        Button_DrumLevel_go = mTransform.Find("Obj_Right/Sprite_wardrum_go/Obj_Drum_operation/Button_DrumLevel_go").gameObject;
        HeroDrumLevelUpBtn_txt = mTransform.Find("Obj_Right/Sprite_wardrum_go/Obj_Drum_operation/Button_DrumLevel_go/HeroDrumLevelUpBtn_txt").GetComponent<UILabel>();
        HeroDrumConsum_go = mTransform.Find("Obj_Right/Sprite_wardrum_go/Obj_Drum_operation/HeroDrumConsum_go").gameObject;
        HeroDrumAttitudeItem_go = mTransform.Find("Obj_Right/Sprite_wardrum_go/HeroDrumAttitudeItem_go").gameObject;

        Sprite_loyaltysoul_go = mTransform.Find("Obj_Right/Sprite_loyaltysoul_go").gameObject;
        Button_LoyaltyOnKeyWear_go = mTransform.Find("Obj_Right/Sprite_loyaltysoul_go/Button_LoyaltyOnKeyWear_go").gameObject;
        // Each NotifyP here is a child of the button it belongs to, so it moves and hides with
        // that button.
        Notifyp_loyaltySoul_Wear_ny = mTransform.Find("Obj_Right/Sprite_loyaltysoul_go/Button_LoyaltyOnKeyWear_go/Notifyp_loyaltySoul_Wear_ny").GetComponent<NotifyP>();
        Button_LoyaltyLevel_go = mTransform.Find("Obj_Right/Sprite_loyaltysoul_go/Obj_Loyalty_operation/Button_LoyaltyLevel_go").gameObject;
        Notifyp_loyaltySoul_Gift_ny = mTransform.Find("Obj_Right/Sprite_loyaltysoul_go/Obj_Loyalty_operation/Button_LoyaltyLevel_go/Notifyp_loyaltySoul_Gift_ny").GetComponent<NotifyP>();
        Button_OnKeyLoyaltyLevel_go = mTransform.Find("Obj_Right/Sprite_loyaltysoul_go/Obj_Loyalty_operation/Button_OnKeyLoyaltyLevel_go").gameObject;
        Notifyp_loyaltySoul_OneKeyGift_ny = mTransform.Find("Obj_Right/Sprite_loyaltysoul_go/Obj_Loyalty_operation/Button_OnKeyLoyaltyLevel_go/Notifyp_loyaltySoul_OneKeyGift_ny").GetComponent<NotifyP>();
        Slider_LoyaltyJinDu_sdr = mTransform.Find("Obj_Right/Sprite_loyaltysoul_go/Obj_Loyalty_operation/LoyaltyJinDu/Slider_LoyaltyJinDu_sdr").GetComponent<UISlider>();
        Label_LoyaltyJinDuValue_txt = mTransform.Find("Obj_Right/Sprite_loyaltysoul_go/Obj_Loyalty_operation/LoyaltyJinDu/Slider_LoyaltyJinDu_sdr/Label_LoyaltyJinDuValue_txt").GetComponent<UILabel>();
        Loyalty_changtiaoguang_chang_ps = mTransform.Find("Obj_Right/Sprite_loyaltysoul_go/Obj_Loyalty_operation/LoyaltyJinDu/Slider_LoyaltyJinDu_sdr/Loyalty_changtiaoguang_chang/Loyalty_changtiaoguang_chang_ps").GetComponent<ParticleSystem>();
        LoyaltyJinDuName_txt = mTransform.Find("Obj_Right/Sprite_loyaltysoul_go/Obj_Loyalty_operation/LoyaltyJinDu/LoyaltyJinDuName_txt").GetComponent<UILabel>();
        LoyaltyWearPositionList_go = mTransform.Find("Obj_Right/Sprite_loyaltysoul_go/LoyaltyWearPositionList_go").gameObject;
        LoyaltyPositionOne_go = mTransform.Find("Obj_Right/Sprite_loyaltysoul_go/LoyaltyWearPositionList_go/LoyaltyPositionOne_go").gameObject;
        LoyaltyWearIconOne_go = mTransform.Find("Obj_Right/Sprite_loyaltysoul_go/LoyaltyWearPositionList_go/LoyaltyPositionOne_go/LoyaltyWearIconOne_go").gameObject;
        LoyaltyPositionTwo_go = mTransform.Find("Obj_Right/Sprite_loyaltysoul_go/LoyaltyWearPositionList_go/LoyaltyPositionTwo_go").gameObject;
        LoyaltyWearIconTwo_go = mTransform.Find("Obj_Right/Sprite_loyaltysoul_go/LoyaltyWearPositionList_go/LoyaltyPositionTwo_go/LoyaltyWearIconTwo_go").gameObject;
        LoyaltyPositionThree_go = mTransform.Find("Obj_Right/Sprite_loyaltysoul_go/LoyaltyWearPositionList_go/LoyaltyPositionThree_go").gameObject;
        LoyaltyWearIconThree_go = mTransform.Find("Obj_Right/Sprite_loyaltysoul_go/LoyaltyWearPositionList_go/LoyaltyPositionThree_go/LoyaltyWearIconThree_go").gameObject;
        LoyaltyPositionFour_go = mTransform.Find("Obj_Right/Sprite_loyaltysoul_go/LoyaltyWearPositionList_go/LoyaltyPositionFour_go").gameObject;
        LoyaltyWearIconFour_go = mTransform.Find("Obj_Right/Sprite_loyaltysoul_go/LoyaltyWearPositionList_go/LoyaltyPositionFour_go/LoyaltyWearIconFour_go").gameObject;
        LoyaltyWearItemList_go = mTransform.Find("Obj_Right/Sprite_loyaltysoul_go/LoyaltyWearItemList_go").gameObject;
        Button_LoyaltySoulDescription_go = mTransform.Find("Obj_Right/Sprite_loyaltysoul_go/Button_LoyaltySoulDescription_go").gameObject;

        // "ParticleSysterm" is the literal name of a top-level group under mTransform that holds
        // these three effects, and the path must keep that spelling.
        ui_renwu_shengji_ps = mTransform.Find("ParticleSysterm/ui_renwu_shengji/ui_renwu_shengji_ps").GetComponent<ParticleSystem>();
        ui_shengxing_tuowei_ps = mTransform.Find("ParticleSysterm/ui_shengxing_tuowei/ui_shengxing_tuowei_ps").GetComponent<ParticleSystem>();
        ui_shengxing_xing_ps = mTransform.Find("ParticleSysterm/ui_shengxing_xing/ui_shengxing_xing_ps").GetComponent<ParticleSystem>();
        // The frame group: tabs, their NotifyP children, the four navigation buttons and the model
        // display all resolve from Obj_Kuangjia.
        GridTag1_go = mTransform.Find("Obj_Kuangjia/GridTag1_go").gameObject;
        Button_jinhua_tag_sp = mTransform.Find("Obj_Kuangjia/GridTag1_go/Button_jinhua_tag_sp").GetComponent<UISprite>();
        Notifyp_jinhua_tag_ny = mTransform.Find("Obj_Kuangjia/GridTag1_go/Button_jinhua_tag_sp/Notifyp_jinhua_tag_ny").GetComponent<NotifyP>();
        Button_shengxing_tag_sp = mTransform.Find("Obj_Kuangjia/GridTag1_go/Button_shengxing_tag_sp").GetComponent<UISprite>();
        Notifyp_shengxing_tag_ny = mTransform.Find("Obj_Kuangjia/GridTag1_go/Button_shengxing_tag_sp/Notifyp_shengxing_tag_ny").GetComponent<NotifyP>();
        Button_shengji_tag_sp = mTransform.Find("Obj_Kuangjia/GridTag1_go/Button_shengji_tag_sp").GetComponent<UISprite>();
        Notifyp_shengji_tag_ny = mTransform.Find("Obj_Kuangjia/GridTag1_go/Button_shengji_tag_sp/Notifyp_shengji_tag_ny").GetComponent<NotifyP>();
        Button_jineng_tag_sp = mTransform.Find("Obj_Kuangjia/GridTag1_go/Button_jineng_tag_sp").GetComponent<UISprite>();
        Notifyp_jineng_tag_ny = mTransform.Find("Obj_Kuangjia/GridTag1_go/Button_jineng_tag_sp/Notifyp_jineng_tag_ny").GetComponent<NotifyP>();
        Button_xiangqingi_tag_sp = mTransform.Find("Obj_Kuangjia/GridTag1_go/Button_xiangqingi_tag_sp").GetComponent<UISprite>();
        Button_peiyang_tag_sp = mTransform.Find("Obj_Kuangjia/GridTag1_go/Button_peiyang_tag_sp").GetComponent<UISprite>();
        Notifyp_peiyang_tag_ny = mTransform.Find("Obj_Kuangjia/GridTag1_go/Button_peiyang_tag_sp/Notifyp_peiyang_tag_ny").GetComponent<NotifyP>();
        Button_wuhun_tag_sp = mTransform.Find("Obj_Kuangjia/GridTag1_go/Button_wuhun_tag_sp").GetComponent<UISprite>();
        Button_zhanhun_tag_sp = mTransform.Find("Obj_Kuangjia/GridTag1_go/Button_zhanhun_tag_sp").GetComponent<UISprite>();
        Notifyp_zhanhun_tag_ny = mTransform.Find("Obj_Kuangjia/GridTag1_go/Button_zhanhun_tag_sp/Notifyp_zhanhun_tag_ny").GetComponent<NotifyP>();
        Button_warDrum_tag_sp = mTransform.Find("Obj_Kuangjia/GridTag1_go/Button_warDrum_tag_sp").GetComponent<UISprite>();
        Notifyp_warDrum_tag_ny = mTransform.Find("Obj_Kuangjia/GridTag1_go/Button_warDrum_tag_sp/Notifyp_warDrum_tag_ny").GetComponent<NotifyP>();
        Button_loyaltySoul_tag_sp = mTransform.Find("Obj_Kuangjia/GridTag1_go/Button_loyaltySoul_tag_sp").GetComponent<UISprite>();
        Notifyp_loyaltySoul_tag_ny = mTransform.Find("Obj_Kuangjia/GridTag1_go/Button_loyaltySoul_tag_sp/Notifyp_loyaltySoul_tag_ny").GetComponent<NotifyP>();
        Button_close_go = mTransform.Find("Obj_Kuangjia/Button_close_go").gameObject;
        Button_left_go = mTransform.Find("Obj_Kuangjia/Button_left_go").gameObject;
        Button_right_go = mTransform.Find("Obj_Kuangjia/Button_right_go").gameObject;
        Button_changeTog_go = mTransform.Find("Obj_Kuangjia/Button_changeTog_go").gameObject;

        // Last lookup; if any earlier path fails, execution never reaches this line.
        Texture_hero_fbx = mTransform.Find("Obj_Kuangjia/Texture_hero_fbx").GetComponent<UIFBXDisplaySprite>();
    }

    /// <summary>
    /// Drops this panel's references to its view objects after the base teardown; it does not
    /// destroy any of them. After it returns the star list is empty and the single references read
    /// null, so nothing may use them until OnAwake runs again and rebinds them.
    /// </summary>
    public override void OnDestroy()
    {
        // Runs the base teardown first; the references below are released only after it returns.
        base.OnDestroy();

        // Setting a field to null only removes this panel's reference; the objects themselves stay
        // in the scene until something destroys them.
        Sprite_camp_sp = null;
        Sprite_attribut_sp = null;
        Sprite_attack_sp = null;
        // Cleared in place rather than set to null, because OnAwake adds to this same list object
        // and never creates a new one; a null here would make the next OnAwake throw.
        Grid_star_list.Clear();
        Label_name_txt = null;

        HeroAwakenBoomEffect_go = null;

        Sprite_jinhua_go = null;
        Label_jinhua_tile_txt = null;
        Label_jinhua_hero_name_txt = null;
        Label_jinhua_tip_txt = null;
        Obj_jinhua_mat_go = null;
        Button_jinhua_go = null;
        ui_jinhua_ps = null;

        Sprite_shengxing_go = null;
        Label_shengxing_curLv_txt = null;
        Label_shengxing_nextLv_txt = null;
        Label_shengxing_curAtt_txt = null;
        Label_shengxing_nextAtt_txt = null;
        Obj_shengxing_skill_inicon = null;
        Label_shengxing_skill_tile_txt = null;
        Label_shengxing_skill_name_txt = null;

        HeroAwaken_go = null;
        AwakenLv_txt = null;
        AttKeyGo_go = null;
        AttValueGo_go = null;

        Obj_shengxing_mat_go = null;
        Obj_shengxing1_inicon = null;
        ui_shengxing01_ps = null;
        ui_shengxing_tuowei01_ps = null;
        Sprite_shengxing_chipNum_sp = null;
        Label_shengxing_num01_txt = null;
        Button_exchange_go = null;
        Button_shengxing_go = null;
        Label_shengxing_txt = null;
        ui_jinhua_shengxing_ps = null;
        ui_shengxing_ps = null;
        HeroAwakenEffect_go = null;
        HeroAwakenEffectHit_go = null;
        Button_exchangeHeroChip_go = null;
        Button_AwakenInfo_go = null;

        Sprite_xiangqing_go = null;
        Label_xiangqing_power_txt = null;
        Panel_xiangqing_pn = null;
        Label_attributValue1_txt = null;
        Label_attributValue4_txt = null;
        Label_xq_level_txt = null;
        Sprite_zizhi1_sp = null;
        Sprite_zizhi2_sp = null;
        Grid_heroFate_grd = null;
        Obj_jianjie_go = null;
        Label_jianjie_txt = null;

        Sprite_shengji_go = null;
        Label_sjLevel_txt = null;
        Slider_hero_exp_sdr = null;
        shengji_changtiaoguang_chang_ps = null;
        Label_shengjiExp_txt = null;
        Label_sjValueL_txt = null;
        Label_sjValueR_txt = null;
        Grid_shengji_anniu_go = null;
        Button_one_go = null;
        Button_five_go = null;

        Sprite_skill_go = null;
        Sprite_skillPoint_sp = null;
        Label_skillnum_txt = null;
        Button_buy_skillPoint_go = null;
        Panel_skill_pn = null;
        Grid_skill_grd = null;
        ui_jinengshengji01_ps = null;

        Sprite_wuhun_go = null;
        Label_whtileL_txt = null;
        Label_whtileR_txt = null;
        Label_whValue1_txt = null;
        Label_whValue2_txt = null;
        Label_whtip_txt = null;
        Label_whSum_txt = null;
        Label_whCost_txt = null;
        Slider_wuhun_sdr = null;
        Label_whCount_txt = null;
        ui_wuhun_tiao_bao_ps = null;
        Button_wuhun_go = null;
        Label_wuhun_button_txt = null;
        ui_wuhun_tuowei_ps = null;
        ui_wuhun_go = null;
        ui_wuhun_bao_ps = null;
        Button_whAuto_go = null;

        Sprite_peiyang_go = null;
        Label_pyAttckAdd_txt = null;
        ui_red01_go = null;
        ui_greend01_go = null;
        ui_zero01_go = null;
        Sprite_py_attack_sp = null;
        Label_pyAttckValue_txt = null;
        ui_peiyang_guangchangtiao_attack_ps = null;
        ui_peiyang_guangchangtiao_hong_attack_ps = null;
        ui_peiyang_red_manji_go = null;
        Label_pyLifeAdd_txt = null;
        ui_red02_go = null;
        ui_greend02_go = null;
        ui_zero02_go = null;
        Sprite_py_hp_sp = null;
        Label_pyLifeValue_txt = null;
        ui_peiyang_guangchangtiao_hp_ps = null;
        ui_peiyang_guangchangtiao_hong_hp_ps = null;
        ui_peiyang_green_manji_go = null;
        Label_pyWdefenseAdd_txt = null;
        ui_red03_go = null;
        ui_greend03_go = null;
        ui_zero03_go = null;
        Sprite_py_phydef_sp = null;
        Label_pyWdefenseValue_txt = null;
        ui_peiyang_guangchangtiao_wf_ps = null;
        ui_peiyang_guangchangtiao_hong_wf_ps = null;
        ui_peiyang_yellow_manji_go = null;
        Label_pyMdefenseAdd_txt = null;
        ui_red04_go = null;
        ui_greend04_go = null;
        ui_zero04_go = null;
        Sprite_py_magdef_sp = null;
        Label_pyMdefenseValue_txt = null;
        ui_peiyang_guangchangtiao_mf_ps = null;
        ui_peiyang_guangchangtiao_hong_mf_ps = null;
        ui_peiyang_blue_manji_go = null;
        Button_peiyang_hundred_go = null;
        Button_peiyang_ten_go = null;
        Button_peiyang_one_go = null;
        Button_pyguding_large_go = null;
        effect_peiyangGuding_go = null;
        Button_peiyang_large_go = null;
        Toggle_pydanyao_tog = null;
        Sprite_peiyangdan02_sp = null;
        Label_py_surplus_txt = null;
        Toggle_pyyuanbao_tog = null;
        Sprite_pyYuanbao_sp = null;
        Label_py_yuanbao_surplus_txt = null;
        Sprite_peiyangdan03_sp = null;
        Label_py_peiyangdan_surplus_txt = null;
        Sprite_peiyangdan01_sp = null;
        Label_py_surplusSum_txt = null;

        Sprite_zhanhun_go = null;

        Sprite_wardrum_go = null;
        Label_warDrum_tile_txt = null;
        Label_Drum_curAtt_txt = null;
        Label_Drum_nextAtt_txt = null;
        HeroDrumAttitudeList_scl = null;
        Grid_HeroDrumAttitude_go = null;
        UI_shenjiang_feisheng_boom_go = null;
        Button_DrumLevel_go = null;
        HeroDrumLevelUpBtn_txt = null;
        HeroDrumConsum_go = null;
        HeroDrumAttitudeItem_go = null;

        Sprite_loyaltysoul_go = null;
        Button_LoyaltyOnKeyWear_go = null;
        Notifyp_loyaltySoul_Wear_ny = null;
        Button_LoyaltyLevel_go = null;
        Notifyp_loyaltySoul_Gift_ny = null;
        Button_OnKeyLoyaltyLevel_go = null;
        Notifyp_loyaltySoul_OneKeyGift_ny = null;
        Slider_LoyaltyJinDu_sdr = null;
        Label_LoyaltyJinDuValue_txt = null;
        Loyalty_changtiaoguang_chang_ps = null;
        LoyaltyJinDuName_txt = null;
        LoyaltyWearPositionList_go = null;
        LoyaltyPositionOne_go = null;
        LoyaltyWearIconOne_go = null;
        LoyaltyPositionTwo_go = null;
        LoyaltyWearIconTwo_go = null;
        LoyaltyPositionThree_go = null;
        LoyaltyWearIconThree_go = null;
        LoyaltyPositionFour_go = null;
        LoyaltyWearIconFour_go = null;
        LoyaltyWearItemList_go = null;
        Button_LoyaltySoulDescription_go = null;

        ui_renwu_shengji_ps = null;
        ui_shengxing_tuowei_ps = null;
        ui_shengxing_xing_ps = null;

        GridTag1_go = null;
        Button_jinhua_tag_sp = null;
        Notifyp_jinhua_tag_ny = null;
        Button_shengxing_tag_sp = null;
        Notifyp_shengxing_tag_ny = null;
        Button_shengji_tag_sp = null;
        Notifyp_shengji_tag_ny = null;
        Button_jineng_tag_sp = null;
        Notifyp_jineng_tag_ny = null;
        Button_xiangqingi_tag_sp = null;
        Button_peiyang_tag_sp = null;
        Notifyp_peiyang_tag_ny = null;
        Button_wuhun_tag_sp = null;
        Button_zhanhun_tag_sp = null;
        Notifyp_zhanhun_tag_ny = null;
        Button_warDrum_tag_sp = null;
        Notifyp_warDrum_tag_ny = null;
        Button_loyaltySoul_tag_sp = null;
        Notifyp_loyaltySoul_tag_ny = null;
        Button_close_go = null;
        Button_left_go = null;
        Button_right_go = null;
        Button_changeTog_go = null;

        Texture_hero_fbx = null;
    }
}
