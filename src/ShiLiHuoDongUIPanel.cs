/// <summary>
/// Binds two arrow sprites, two entry GameObjects that each have an Np child, and a content
/// GameObject by fixed child paths on awake, then nulls them all on destroy. OnAwake throws at the
/// first path that is missing.
/// </summary>
public class ShiLiHuoDongUIPanel : UI.PanelBase
{
	[UnityEngine.HideInInspector]
	public UISprite Btn_zuo_sp;
	[UnityEngine.HideInInspector]
	public UISprite Btn_you_sp;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject woYaoGuanYu_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject woYaoGuanYuNp_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject shiLiHongBao_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject shiLiHongBaoNp_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject qiTaNeiRong_go;
	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Btn_zuo_sp = mTransform.Find("Btn_zuo_sp").GetComponent<UISprite>();
		Btn_you_sp = mTransform.Find("Btn_you_sp").GetComponent<UISprite>();
		woYaoGuanYu_go = mTransform.Find("woYaoGuanYu_go").gameObject;
		// The Np child is reached through its parent's path, so it must stay directly under
		// woYaoGuanYu_go.
		woYaoGuanYuNp_go = mTransform.Find("woYaoGuanYu_go/woYaoGuanYuNp_go").gameObject;
		shiLiHongBao_go = mTransform.Find("shiLiHongBao_go").gameObject;
		shiLiHongBaoNp_go = mTransform.Find("shiLiHongBao_go/shiLiHongBaoNp_go").gameObject;
		qiTaNeiRong_go = mTransform.Find("qiTaNeiRong_go").gameObject;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		// After this, every field reads null.
		Btn_zuo_sp = null;
		Btn_you_sp = null;
		woYaoGuanYu_go = null;
		woYaoGuanYuNp_go = null;
		shiLiHongBao_go = null;
		shiLiHongBaoNp_go = null;
		qiTaNeiRong_go = null;
	}
}
