/*
 * Binds the children of a player-info view to typed fields on wake and nulls them on destroy.
 * Every node sits under MainObj_go. This covers a head block with a VIP sprite and an icon, the
 * name, zhanLi and gongHui labels, and several buttons held as their UISprite, four of them with a
 * label child. Each lookup goes through mTransform after the base OnAwake, and a path that no
 * longer matches the view throws during OnAwake.
 */
using UnityEngine;

namespace UI
{
	public class WanJiaXinXiUIPanel : PanelBase
	{
		[HideInInspector]
		public GameObject MainObj_go;
		[HideInInspector]
		public GameObject PlayerHead_go;
		[HideInInspector]
		public UISprite VIP_sp;
		[HideInInspector]
		public GameObject Icon_go;
		[HideInInspector]
		public UILabel name_txt;
		[HideInInspector]
		public UILabel zhanLi_txt;
		[HideInInspector]
		public UILabel gongHui_txt;
		[HideInInspector]
		public UISprite btnSiLiao_sp;
		[HideInInspector]
		public UILabel siLiao_txt;
		[HideInInspector]
		public UISprite btnZhengRong_sp;
		[HideInInspector]
		public UILabel zhenRong_txt;
		[HideInInspector]
		public UISprite btnLaHei_sp;
		[HideInInspector]
		public UILabel laHei_txt;
		[HideInInspector]
		public UISprite btnJiaHaoYou_sp;
		[HideInInspector]
		public UILabel jiaHaoYou_txt;
		[HideInInspector]
		public UISprite btnGuanBi_sp;
		[HideInInspector]
		public UILabel Title_txt;
		[HideInInspector]
		public UISprite btnQieCuo_sp;
		[HideInInspector]
		public UISprite btnFifthHeroQieCuo_sp;
		public override void OnAwake(GameObject viewGO)
		{
			base.OnAwake(viewGO);
			MainObj_go = mTransform.Find("MainObj_go").gameObject;
			PlayerHead_go = mTransform.Find("MainObj_go/PlayerHead_go").gameObject;
			// VIP_sp and Icon_go are children of PlayerHead_go, so showing or hiding PlayerHead_go
			// affects both.
			VIP_sp = mTransform.Find("MainObj_go/PlayerHead_go/VIP_sp").GetComponent<UISprite>();
			Icon_go = mTransform.Find("MainObj_go/PlayerHead_go/Icon_go").gameObject;
			name_txt = mTransform.Find("MainObj_go/name_txt").GetComponent<UILabel>();
			zhanLi_txt = mTransform.Find("MainObj_go/zhanLi_txt").GetComponent<UILabel>();
			gongHui_txt = mTransform.Find("MainObj_go/gongHui_txt").GetComponent<UILabel>();
			// Buttons are held as UISprite rather than GameObject; code that needs the node itself
			// reaches it through the sprite's gameObject.
			btnSiLiao_sp = mTransform.Find("MainObj_go/btnSiLiao_sp").GetComponent<UISprite>();
			siLiao_txt = mTransform.Find("MainObj_go/btnSiLiao_sp/siLiao_txt").GetComponent<UILabel>();
			btnZhengRong_sp = mTransform.Find("MainObj_go/btnZhengRong_sp").GetComponent<UISprite>();
			zhenRong_txt = mTransform.Find("MainObj_go/btnZhengRong_sp/zhenRong_txt").GetComponent<UILabel>();
			btnLaHei_sp = mTransform.Find("MainObj_go/btnLaHei_sp").GetComponent<UISprite>();
			laHei_txt = mTransform.Find("MainObj_go/btnLaHei_sp/laHei_txt").GetComponent<UILabel>();
			btnJiaHaoYou_sp = mTransform.Find("MainObj_go/btnJiaHaoYou_sp").GetComponent<UISprite>();
			jiaHaoYou_txt = mTransform.Find("MainObj_go/btnJiaHaoYou_sp/jiaHaoYou_txt").GetComponent<UILabel>();
			// btnGuanBi_sp and Title_txt sit under MainObj_go/bg, a path step with no field of its
			// own.
			btnGuanBi_sp = mTransform.Find("MainObj_go/bg/btnGuanBi_sp").GetComponent<UISprite>();
			Title_txt = mTransform.Find("MainObj_go/bg/Title_txt").GetComponent<UILabel>();
			// No label child is bound for btnQieCuo_sp or btnFifthHeroQieCuo_sp, unlike the four
			// buttons above.
			btnQieCuo_sp = mTransform.Find("MainObj_go/btnQieCuo_sp").GetComponent<UISprite>();
			btnFifthHeroQieCuo_sp = mTransform.Find("MainObj_go/btnFifthHeroQieCuo_sp").GetComponent<UISprite>();
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			// Each reference is cleared after base.OnDestroy, so the panel must pass through
			// OnAwake again before its fields are read.
			MainObj_go = null;
			PlayerHead_go = null;
			VIP_sp = null;
			Icon_go = null;
			name_txt = null;
			zhanLi_txt = null;
			gongHui_txt = null;
			btnSiLiao_sp = null;
			siLiao_txt = null;
			btnZhengRong_sp = null;
			zhenRong_txt = null;
			btnLaHei_sp = null;
			laHei_txt = null;
			btnJiaHaoYou_sp = null;
			jiaHaoYou_txt = null;
			btnGuanBi_sp = null;
			Title_txt = null;
			btnQieCuo_sp = null;
			btnFifthHeroQieCuo_sp = null;
		}
	}
}
