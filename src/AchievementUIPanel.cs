/*
 * Looks up a fixed set of labels, sprites, a grid, a model display component and three effect
 * objects under the panel's root when the view wakes, and keeps them in public fields for other
 * code to fill in and toggle. The fields are only assigned in OnAwake, so nothing should read them
 * before the panel has woken. OnDestroy runs the base teardown first and then clears every
 * reference, so code that reads a field after destruction gets null instead of a destroyed Unity
 * object.
 */
using UnityEngine;
using UI;

	/// <summary>
	/// 玉玺成就
	/// </summary>
	public class AchievementUIPanel : PanelBase
	{
		/// <summary>
		/// The fields are public so other code can reach them, but they are hidden in the Inspector
		/// because OnAwake assigns them from the hierarchy.
		/// </summary>
		[HideInInspector]
		public UISprite						Info_sp;
		[HideInInspector]
		public UILabel						Power_txt;
		[HideInInspector]
		public UILabel						Label_Atk_txt;
		[HideInInspector]
		public UILabel						Label_Hp_txt;
		[HideInInspector]
		public UILabel						Label_Pd_txt;
		[HideInInspector]
		public UILabel						Label_Md_txt;
		[HideInInspector]
		public UILabel						CurLv_txt;
		[HideInInspector]
		public UILabel						NextLv_txt;
		[HideInInspector]
		public UILabel						ProgressBar_txt;
		[HideInInspector]
		public UISprite						ProgressBar_sp;
		[HideInInspector]
		public UISprite						UpLv_sp;
		[HideInInspector]
		public GameObject					UpLvIcon01_go;
		[HideInInspector]
		public GameObject					UpLvIcon02_go;
		[HideInInspector]
		public GameObject					UpLvIcon03_go;
		[HideInInspector]
		public UIGrid						Obj_Left_grd;
		[HideInInspector]
		public UISprite						OneKeyReward_sp;
		[HideInInspector]
		public UIFBXDisplaySprite         	yuxi3D_fbx;
		[HideInInspector]
		public GameObject	ui_yuxi_keshengji_go;
		[HideInInspector]
		public GameObject	ui_yuxi_tisheng_guang_go;
		[HideInInspector]
		public GameObject	ui_yuxi_shengji_go;

		/// <summary>
		/// Each path is relative to the panel root, so renaming or moving a child in the prefab
		/// breaks its lookup. Transform.Find then returns null, the GetComponent or gameObject
		/// access after it throws, and none of the later fields are assigned.
		/// </summary>
		override public void OnAwake( GameObject viewGO )
		{
			base.OnAwake (viewGO);
			Info_sp = mTransform.transform.Find("Info_sp").GetComponent<UISprite>();
			Power_txt = mTransform.transform.Find("Obj_Down/Label/Power/Power_txt").GetComponent<UILabel>();
			Label_Atk_txt = mTransform.transform.Find("Obj_Down/Label/Label_Atk/Label_Atk_txt").GetComponent<UILabel>();
			Label_Hp_txt = mTransform.transform.Find("Obj_Down/Label/Label_Hp/Label_Hp_txt").GetComponent<UILabel>();
			Label_Pd_txt = mTransform.transform.Find("Obj_Down/Label/Label_Pd/Label_Pd_txt").GetComponent<UILabel>();
			Label_Md_txt = mTransform.transform.Find("Obj_Down/Label/Label_Md/Label_Md_txt").GetComponent<UILabel>();
			CurLv_txt = mTransform.transform.Find("Obj_Down/Label/CurLv_txt").GetComponent<UILabel>();
			NextLv_txt = mTransform.transform.Find("Obj_Down/Label/NextLv_txt").GetComponent<UILabel>();
			ProgressBar_txt = mTransform.transform.Find("Obj_Down/ProgressBarBG/ProgressBar_txt").GetComponent<UILabel>();
			ProgressBar_sp = mTransform.transform.Find("Obj_Down/ProgressBar_sp").GetComponent<UISprite>();
			UpLv_sp = mTransform.transform.Find("Obj_Down/UpLv_sp").GetComponent<UISprite>();
			// These entries store the child GameObject itself instead of a component, so those
			// children need no particular component.
			UpLvIcon01_go = mTransform.transform.Find("Obj_Down/UpLvReward/UpLvIcon01_go").gameObject;
			UpLvIcon02_go = mTransform.transform.Find("Obj_Down/UpLvReward/UpLvIcon02_go").gameObject;
			UpLvIcon03_go = mTransform.transform.Find("Obj_Down/UpLvReward/UpLvIcon03_go").gameObject;
			Obj_Left_grd = mTransform.transform.Find("Obj_Left_grd").GetComponent<UIGrid>();
			OneKeyReward_sp = mTransform.transform.Find("OneKeyReward_sp").GetComponent<UISprite>();
			yuxi3D_fbx = mTransform.transform.Find("yuxi3D_fbx").GetComponent<UIFBXDisplaySprite>();
			ui_yuxi_keshengji_go = mTransform.transform.Find("UIEffect/ui_yuxi_keshengji_go").gameObject;
			ui_yuxi_tisheng_guang_go = mTransform.transform.Find("UIEffect/ui_yuxi_tisheng_guang_go").gameObject;
			ui_yuxi_shengji_go = mTransform.transform.Find("UIEffect/ui_yuxi_shengji_go").gameObject;
		}

		/// <summary>
		/// Any field added to OnAwake should also be cleared here, or it keeps its reference after
		/// the panel is destroyed.
		/// </summary>
		override public void OnDestroy()
		{
			base.OnDestroy();
			Info_sp = null;
			Power_txt = null;
			Label_Atk_txt = null;
			Label_Hp_txt = null;
			Label_Pd_txt = null;
			Label_Md_txt = null;
			CurLv_txt = null;
			NextLv_txt = null;
			ProgressBar_txt = null;
			ProgressBar_sp = null;
			UpLv_sp = null;
			UpLvIcon01_go = null;
			UpLvIcon02_go = null;
			UpLvIcon03_go = null;
			Obj_Left_grd = null;
			OneKeyReward_sp = null;
			yuxi3D_fbx = null;
			ui_yuxi_keshengji_go = null;
			ui_yuxi_tisheng_guang_go = null;
			ui_yuxi_shengji_go = null;
		}

	}
