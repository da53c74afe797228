/*
 * Finds the named widgets of a pet training panel by their paths under the panel's root transform
 * in OnAwake, and keeps them in public fields for other code to read and drive. OnDestroy drops
 * every one of those references again. The references fall into four groups: attribute and bonus
 * labels, a chip progress bar, a training section and a breakthrough section, and an effects
 * layer. The base call comes first in both methods. Because the lookups run one after another, a
 * single bad path stops OnAwake at that line, and every field after it stays null.
 */
using UnityEngine;
using UI;
///界面: 宠物UI面板[训练界面]
public class Pet_Training_UIPanel:PanelBase 
{
	/// <summary>
	/// HideInInspector keeps these public fields out of the Inspector. Anything assigned there
	/// would be overwritten anyway, because OnAwake sets each field from a path lookup.
	/// </summary>
	[HideInInspector]
	public UILabel Label_TraningHP_txt;                     //加成百分比
	[HideInInspector]
	public UILabel Label_TraningAtt_txt;                    //加成百分比
	[HideInInspector]
	public UILabel Label_TraningPhy_txt;                    //加成百分比
	[HideInInspector]
	public UILabel Label_TraningMag_txt;                    //加成百分比
	[HideInInspector]
	public UILabel Label_tile_txt;                          //训练度
	[HideInInspector]
	public UILabel Label_CanBt_txt;                         //进度条说明-宠物进阶需求
	[HideInInspector]
	public GameObject Button_close_go;                      //关闭按钮
	[HideInInspector]
	public UILabel Label_InjuryAdd_txt;                     //加成百分比
	[HideInInspector]
	public UILabel Label_InjuryRelief_txt;                  //伤害减免百分比
	[HideInInspector]
	public UILabel Label_SkillName_txt;                     //技能名
	[HideInInspector]
	public GameObject Button_propItem_go;                   //道具
	[HideInInspector]
	public UISprite Sprite_chipNum_sp;                      //道具数量-现在拥有量
	[HideInInspector]
	public UISprite Sprite_chipNumEst_sp;                   //道具数量-本次消耗
	[HideInInspector]
	public UILabel Label_chipNum_txt;                       //道具数量-拥有/消耗
	[HideInInspector]
	public GameObject Training_go;                          //训练界面
	[HideInInspector]
	public GameObject DontHavePets_go;                      //没有可喂养的宠物[第一次进来的时候显示]
	[HideInInspector]
	public GameObject Obtain_go;                            //获得途径
	[HideInInspector]
	public GameObject decomposition_go;                     //宠物分解界面
	[HideInInspector]
	public UIPanel Panel_propList_pn;                       //道具显示
	[HideInInspector]
	public UIGrid Grid_propList_grd;                        //道具显示
	[HideInInspector]
	public GameObject Label_noneChipTip_go;                 //无芯片提示
	[HideInInspector]
	public GameObject Label_MaxLv_go;                       //满级图标
	[HideInInspector]
	public GameObject Button_add_go;                        //提升训练度
	[HideInInspector]
	public UILabel Label_AddOrReset_txt;                    //提升训练度
	[HideInInspector]
	public GameObject Button_artifice_go;                   //化形按钮
	[HideInInspector]
	public UILabel AwakenLv_txt;                            //觉醒等级
	[HideInInspector]
	public GameObject NoTrainPets_go;                       //没有可训练宠物
	[HideInInspector]
	public UILabel Label_Obtain_txt;                        //获得途境提示信息
	[HideInInspector]
	public UILabel Label_breakDown_txt;                     //宠物分解提示信息
	[HideInInspector]
	public GameObject breakthrough_go;                      //宠物进阶界面
	[HideInInspector]
	public UILabel Label_title_txt;                         //1星
	[HideInInspector]
	public UILabel Label_BtIntroduction_txt;                //进度条说明-进阶需求
	[HideInInspector]
	public GameObject Button_breakThrough_go;               //进阶按钮
	[HideInInspector]
	public UIPanel Icon_pn;                                 //进阶所需道具
	[HideInInspector]
	public UIGrid IconGrid_grd;                             //进阶所需道具
	[HideInInspector]
	public GameObject Obj_mat01_go;                         //道具按钮
	[HideInInspector]
	public UILabel Label_mat01_txt;                         //获得途径
	[HideInInspector]
	public GameObject Obj_mat02_go;                         //道具按钮
	[HideInInspector]
	public UILabel Label_mat02_txt;                         //获得途径
	[HideInInspector]
	public GameObject Obj_mat03_go;                         //道具按钮
	[HideInInspector]
	public UILabel Label_mat03_txt;                         //获得途径
	[HideInInspector]
	public UIPanel Panel_Effect_pn;                         //特效层
	[HideInInspector]
	public GameObject UIEffect_success_go;                  //场景播放特效 - 训练度加成成功
	[HideInInspector]
	public GameObject PetTrain_success_go;                  //场景播放特效 - 进阶成功

	/// <summary>
	/// Fills every field by calling Transform.Find with a slash-separated path relative to
	/// mTransform. Labels, sprites, panels and grids are fetched as components, while buttons and
	/// sections are kept as their GameObjects.
	/// </summary>
	public override void OnAwake ( GameObject viewGO )
	{
		// The base call comes before any lookup, so whatever the base class sets up is in place
		// before mTransform is read below.
		base.OnAwake ( viewGO );
		// Find walks the path one child name at a time: Label_TrainingAttributes, then Label_HP,
		// then Label_TraningHP_txt. If any node is renamed or moved, Find returns null and the
		// chained GetComponent throws NullReferenceException, which ends OnAwake at this line. If
		// the node exists but has no UILabel, no exception is thrown and the field stays null.
		Label_TraningHP_txt = mTransform.Find("Label_TrainingAttributes/Label_HP/Label_TraningHP_txt").GetComponent<UILabel> ();
		Label_TraningAtt_txt = mTransform.Find("Label_TrainingAttributes/Label_Att/Label_TraningAtt_txt").GetComponent<UILabel> ();
		Label_TraningPhy_txt = mTransform.Find("Label_TrainingAttributes/Label_AttPhy/Label_TraningPhy_txt").GetComponent<UILabel> ();
		Label_TraningMag_txt = mTransform.Find("Label_TrainingAttributes/Label_AttMag/Label_TraningMag_txt").GetComponent<UILabel> ();
		Label_tile_txt = mTransform.Find("ObjBG/Sprite_tile/Label_tile_txt").GetComponent<UILabel> ();
		Label_CanBt_txt = mTransform.Find("ObjBG/Sprite_tile/Label_CanBt_txt").GetComponent<UILabel> ();
		// The close button is stored as its GameObject rather than a component, so the node does
		// not need any particular component type.
		Button_close_go = mTransform.Find("Button_close_go").gameObject;
		Label_InjuryAdd_txt = mTransform.Find("Label_Breakthrough/Label_InjuryAdd/Label_InjuryAdd_txt").GetComponent<UILabel> ();
		Label_InjuryRelief_txt = mTransform.Find("Label_Breakthrough/Label_InjuryRelief/Label_InjuryRelief_txt").GetComponent<UILabel> ();
		Label_SkillName_txt = mTransform.Find("Label_Breakthrough/Label_SkillName/Label_SkillName_txt").GetComponent<UILabel> ();
		Button_propItem_go = mTransform.Find("Button_propItem_go").gameObject;
		Sprite_chipNum_sp = mTransform.Find("progressBar/Sprite_chipNumBg/Sprite_chipNum_sp").GetComponent<UISprite> ();
		Sprite_chipNumEst_sp = mTransform.Find("progressBar/Sprite_chipNumBg/Sprite_chipNumEst_sp").GetComponent<UISprite> ();
		Label_chipNum_txt = mTransform.Find("progressBar/Sprite_chipNumBg/Label_chipNum_txt").GetComponent<UILabel> ();
		// Each path is written out in full from the root rather than from Training_go. No lookup
		// depends on an earlier field, so reordering these lines only changes which fields are
		// left unset if one lookup fails.
		Training_go = mTransform.Find("Training_go").gameObject;
		DontHavePets_go = mTransform.Find("Training_go/DontHavePets_go").gameObject;
		Obtain_go = mTransform.Find("Training_go/DontHavePets_go/Obtain_go").gameObject;
		decomposition_go = mTransform.Find("Training_go/DontHavePets_go/decomposition_go").gameObject;
		// The prop list is cached twice: once as the UIPanel that holds it, and once as the UIGrid
		// child that lays out its items.
		Panel_propList_pn = mTransform.Find("Training_go/Panel_propList_pn").GetComponent<UIPanel> ();
		Grid_propList_grd = mTransform.Find("Training_go/Panel_propList_pn/Grid_propList_grd").GetComponent<UIGrid> ();
		Label_noneChipTip_go = mTransform.Find("Training_go/Label_noneChipTip_go").gameObject;
		Label_MaxLv_go = mTransform.Find("Training_go/Label_MaxLv_go").gameObject;
		Button_add_go = mTransform.Find("Training_go/Button_add_go").gameObject;
		Label_AddOrReset_txt = mTransform.Find("Training_go/Button_add_go/Label_AddOrReset_txt").GetComponent<UILabel> ();
		Button_artifice_go = mTransform.Find("Training_go/Button_artifice_go").gameObject;
		AwakenLv_txt = mTransform.Find("Training_go/AwakenLv_txt").GetComponent<UILabel> ();
		NoTrainPets_go = mTransform.Find("Training_go/NoTrainPets_go").gameObject;
		Label_Obtain_txt = mTransform.Find("Training_go/NoTrainPets_go/Label_Obtain_txt").GetComponent<UILabel> ();
		Label_breakDown_txt = mTransform.Find("Training_go/NoTrainPets_go/Label_breakDown_txt").GetComponent<UILabel> ();
		// breakthrough_go is a second top-level section, a sibling of Training_go, with its own
		// title, button and material slots.
		breakthrough_go = mTransform.Find("breakthrough_go").gameObject;
		Label_title_txt = mTransform.Find("breakthrough_go/Label_title_txt").GetComponent<UILabel> ();
		Label_BtIntroduction_txt = mTransform.Find("breakthrough_go/Label_BtIntroduction_txt").GetComponent<UILabel> ();
		Button_breakThrough_go = mTransform.Find("breakthrough_go/Button_breakThrough_go").gameObject;
		Icon_pn = mTransform.Find("breakthrough_go/Icon_pn").GetComponent<UIPanel> ();
		IconGrid_grd = mTransform.Find("breakthrough_go/Icon_pn/IconGrid_grd").GetComponent<UIGrid> ();
		// The material slots are fixed nodes, numbered 01 to 03, inside IconGrid_grd. Each slot's
		// label is looked up under that slot's own path.
		Obj_mat01_go = mTransform.Find("breakthrough_go/Icon_pn/IconGrid_grd/Obj_mat01_go").gameObject;
		Label_mat01_txt = mTransform.Find("breakthrough_go/Icon_pn/IconGrid_grd/Obj_mat01_go/Label_mat01_txt").GetComponent<UILabel> ();
		Obj_mat02_go = mTransform.Find("breakthrough_go/Icon_pn/IconGrid_grd/Obj_mat02_go").gameObject;
		Label_mat02_txt = mTransform.Find("breakthrough_go/Icon_pn/IconGrid_grd/Obj_mat02_go/Label_mat02_txt").GetComponent<UILabel> ();
		Obj_mat03_go = mTransform.Find("breakthrough_go/Icon_pn/IconGrid_grd/Obj_mat03_go").gameObject;
		Label_mat03_txt = mTransform.Find("breakthrough_go/Icon_pn/IconGrid_grd/Obj_mat03_go/Label_mat03_txt").GetComponent<UILabel> ();
		// The effect layer is its own UIPanel under the root, and both success effects are its
		// children.
		Panel_Effect_pn = mTransform.Find("Panel_Effect_pn").GetComponent<UIPanel> ();
		UIEffect_success_go = mTransform.Find("Panel_Effect_pn/UIEffect_success_go").gameObject;
		PetTrain_success_go = mTransform.Find("Panel_Effect_pn/PetTrain_success_go").gameObject;
	}
	/// <summary>
	/// Clears the references in the same order that OnAwake set them. Nulling a field only drops
	/// this panel's reference; it does not destroy the GameObject or component.
	/// </summary>
	public override void OnDestroy()
	{
		// The base teardown runs before the fields are cleared.
		base.OnDestroy();
		Label_TraningHP_txt = null;
		Label_TraningAtt_txt = null;
		Label_TraningPhy_txt = null;
		Label_TraningMag_txt = null;
		Label_tile_txt = null;
		Label_CanBt_txt = null;
		Button_close_go = null;
		Label_InjuryAdd_txt = null;
		Label_InjuryRelief_txt = null;
		Label_SkillName_txt = null;
		Button_propItem_go = null;
		Sprite_chipNum_sp = null;
		Sprite_chipNumEst_sp = null;
		Label_chipNum_txt = null;
		Training_go = null;
		DontHavePets_go = null;
		Obtain_go = null;
		decomposition_go = null;
		Panel_propList_pn = null;
		Grid_propList_grd = null;
		Label_noneChipTip_go = null;
		Label_MaxLv_go = null;
		Button_add_go = null;
		Label_AddOrReset_txt = null;
		Button_artifice_go = null;
		AwakenLv_txt = null;
		NoTrainPets_go = null;
		Label_Obtain_txt = null;
		Label_breakDown_txt = null;
		breakthrough_go = null;
		Label_title_txt = null;
		Label_BtIntroduction_txt = null;
		Button_breakThrough_go = null;
		Icon_pn = null;
		IconGrid_grd = null;
		Obj_mat01_go = null;
		Label_mat01_txt = null;
		Obj_mat02_go = null;
		Label_mat02_txt = null;
		Obj_mat03_go = null;
		Label_mat03_txt = null;
		Panel_Effect_pn = null;
		UIEffect_success_go = null;
		PetTrain_success_go = null;
	}
}
