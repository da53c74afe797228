using UI;
using UnityEngine;

/// <summary>
/// 代码生成工具生成的文件
/// </summary>
public class HongBaoLeiXingUIPanel : PanelBase {

	[HideInInspector] public GameObject gaoJi_go;
	[HideInInspector] public UILabel gaoJiBiaoTi_txt;
	[HideInInspector] public UILabel gj_bt_faFangHuoDe_txt;
	[HideInInspector] public UILabel gj_zongE_txt;
	[HideInInspector] public UISprite gj_icon0_sp;
	[HideInInspector] public UILabel gj_daoJu0_txt;
	[HideInInspector] public UISprite gj_icon1_sp;
	[HideInInspector] public UILabel gj_daoJu1_txt;
	[HideInInspector] public UISprite gj_icon2_sp;
	[HideInInspector] public UILabel gj_daoJu2_txt;
	[HideInInspector] public UISprite gj_iconZong_sp;
	[HideInInspector] public UILabel gj_iconZong_txt;
	[HideInInspector] public UISprite gj_xiaoHao_sp;
	[HideInInspector] public UILabel gj_xiaoHao_txt;
	[HideInInspector] public UISprite gj_Bt_fa_sp;
	[HideInInspector] public UILabel gj_bt_fa_txt;
	[HideInInspector] public UISprite gj_tuBiao_sp;
	[HideInInspector] public UISprite gj_tuBiaoWaiKuang_sp;
	[HideInInspector] public GameObject zhiZun_go;
	[HideInInspector] public UILabel zhiZunBiaoTi_txt;
	[HideInInspector] public UILabel zz_bt_faFangHuoDe_txt;
	[HideInInspector] public UILabel zz_zongE_txt;
	[HideInInspector] public UISprite zz_icon0_sp;
	[HideInInspector] public UILabel zz_daoJu0_txt;
	[HideInInspector] public UISprite zz_icon1_sp;
	[HideInInspector] public UILabel zz_daoJu1_txt;
	[HideInInspector] public UISprite zz_icon2_sp;
	[HideInInspector] public UILabel zz_daoJu2_txt;
	[HideInInspector] public UISprite zz_iconZong_sp;
	[HideInInspector] public UILabel zz_iconZong_txt;
	[HideInInspector] public UISprite zz_xiaoHao_sp;
	[HideInInspector] public UILabel zz_xiaoHao_txt;
	[HideInInspector] public UISprite zz_Bt_fa_sp;
	[HideInInspector] public UILabel zz_bt_fa_txt;
	[HideInInspector] public UISprite zz_tuBiao_sp;
	[HideInInspector] public UISprite btn_guanBi_sp;

	public override void OnAwake(GameObject viewGO) {
		base.OnAwake(viewGO);
		gaoJi_go = mTransform.Find("gaoJi_go").gameObject;
		gaoJiBiaoTi_txt = mTransform.Find("gaoJi_go/gaoJiBiaoTi_txt").GetComponent<UILabel>();
		gj_bt_faFangHuoDe_txt = mTransform.Find("gaoJi_go/gj_bt_faFangHuoDe_txt").GetComponent<UILabel>();
		gj_zongE_txt = mTransform.Find("gaoJi_go/gj_zongE_txt").GetComponent<UILabel>();
		gj_icon0_sp = mTransform.Find("gaoJi_go/gj_icon0_sp").GetComponent<UISprite>();
		gj_daoJu0_txt = mTransform.Find("gaoJi_go/gj_daoJu0_txt").GetComponent<UILabel>();
		gj_icon1_sp = mTransform.Find("gaoJi_go/gj_icon1_sp").GetComponent<UISprite>();
		gj_daoJu1_txt = mTransform.Find("gaoJi_go/gj_daoJu1_txt").GetComponent<UILabel>();
		gj_icon2_sp = mTransform.Find("gaoJi_go/gj_icon2_sp").GetComponent<UISprite>();
		gj_daoJu2_txt = mTransform.Find("gaoJi_go/gj_daoJu2_txt").GetComponent<UILabel>();
		gj_iconZong_sp = mTransform.Find("gaoJi_go/gj_iconZong_sp").GetComponent<UISprite>();
		gj_iconZong_txt = mTransform.Find("gaoJi_go/gj_iconZong_txt").GetComponent<UILabel>();
		gj_xiaoHao_sp = mTransform.Find("gaoJi_go/gj_xiaoHao_sp").GetComponent<UISprite>();
		gj_xiaoHao_txt = mTransform.Find("gaoJi_go/gj_xiaoHao_txt").GetComponent<UILabel>();
		gj_Bt_fa_sp = mTransform.Find("gaoJi_go/gj_Bt_fa_sp").GetComponent<UISprite>();
		gj_bt_fa_txt = mTransform.Find("gaoJi_go/gj_Bt_fa_sp/gj_bt_fa_txt").GetComponent<UILabel>();
		gj_tuBiao_sp = mTransform.Find("gaoJi_go/gj_tuBiao_sp").GetComponent<UISprite>();
		gj_tuBiaoWaiKuang_sp = mTransform.Find("gaoJi_go/gj_tuBiao_sp/gj_tuBiaoWaiKuang_sp").GetComponent<UISprite>();
		zhiZun_go = mTransform.Find("zhiZun_go").gameObject;
		zhiZunBiaoTi_txt = mTransform.Find("zhiZun_go/zhiZunBiaoTi_txt").GetComponent<UILabel>();
		zz_bt_faFangHuoDe_txt = mTransform.Find("zhiZun_go/zz_bt_faFangHuoDe_txt").GetComponent<UILabel>();
		zz_zongE_txt = mTransform.Find("zhiZun_go/zz_zongE_txt").GetComponent<UILabel>();
		zz_icon0_sp = mTransform.Find("zhiZun_go/zz_icon0_sp").GetComponent<UISprite>();
		zz_daoJu0_txt = mTransform.Find("zhiZun_go/zz_daoJu0_txt").GetComponent<UILabel>();
		zz_icon1_sp = mTransform.Find("zhiZun_go/zz_icon1_sp").GetComponent<UISprite>();
		zz_daoJu1_txt = mTransform.Find("zhiZun_go/zz_daoJu1_txt").GetComponent<UILabel>();
		zz_icon2_sp = mTransform.Find("zhiZun_go/zz_icon2_sp").GetComponent<UISprite>();
		zz_daoJu2_txt = mTransform.Find("zhiZun_go/zz_daoJu2_txt").GetComponent<UILabel>();
		zz_iconZong_sp = mTransform.Find("zhiZun_go/zz_iconZong_sp").GetComponent<UISprite>();
		zz_iconZong_txt = mTransform.Find("zhiZun_go/zz_iconZong_txt").GetComponent<UILabel>();
		zz_xiaoHao_sp = mTransform.Find("zhiZun_go/zz_xiaoHao_sp").GetComponent<UISprite>();
		zz_xiaoHao_txt = mTransform.Find("zhiZun_go/zz_xiaoHao_txt").GetComponent<UILabel>();
		zz_Bt_fa_sp = mTransform.Find("zhiZun_go/zz_Bt_fa_sp").GetComponent<UISprite>();
		zz_bt_fa_txt = mTransform.Find("zhiZun_go/zz_Bt_fa_sp/zz_bt_fa_txt").GetComponent<UILabel>();
		zz_tuBiao_sp = mTransform.Find("zhiZun_go/zz_tuBiao_sp").GetComponent<UISprite>();
		gj_tuBiaoWaiKuang_sp = mTransform.Find("zhiZun_go/zz_tuBiao_sp/gj_tuBiaoWaiKuang_sp").GetComponent<UISprite>();
		btn_guanBi_sp = mTransform.Find("btn_guanBi_sp").GetComponent<UISprite>();
	}

	public override void OnDestroy() {
		base.OnDestroy();
		gaoJi_go = null;
		gaoJiBiaoTi_txt = null;
		gj_bt_faFangHuoDe_txt = null;
		gj_zongE_txt = null;
		gj_icon0_sp = null;
		gj_daoJu0_txt = null;
		gj_icon1_sp = null;
		gj_daoJu1_txt = null;
		gj_icon2_sp = null;
		gj_daoJu2_txt = null;
		gj_iconZong_sp = null;
		gj_iconZong_txt = null;
		gj_xiaoHao_sp = null;
		gj_xiaoHao_txt = null;
		gj_Bt_fa_sp = null;
		gj_bt_fa_txt = null;
		gj_tuBiao_sp = null;
		gj_tuBiaoWaiKuang_sp = null;
		zhiZun_go = null;
		zhiZunBiaoTi_txt = null;
		zz_bt_faFangHuoDe_txt = null;
		zz_zongE_txt = null;
		zz_icon0_sp = null;
		zz_daoJu0_txt = null;
		zz_icon1_sp = null;
		zz_daoJu1_txt = null;
		zz_icon2_sp = null;
		zz_daoJu2_txt = null;
		zz_iconZong_sp = null;
		zz_iconZong_txt = null;
		zz_xiaoHao_sp = null;
		zz_xiaoHao_txt = null;
		zz_Bt_fa_sp = null;
		zz_bt_fa_txt = null;
		zz_tuBiao_sp = null;
		gj_tuBiaoWaiKuang_sp = null;
		btn_guanBi_sp = null;
	}
}
