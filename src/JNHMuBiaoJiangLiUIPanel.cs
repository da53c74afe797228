/*
 * Binds one view's UI parts to typed fields. OnAwake finds twelve children by fixed paths under
 * mTransform and stores their components in public fields. OnDestroy sets the same twelve fields
 * back to null. The fields therefore hold null before OnAwake and after OnDestroy. Each path must
 * match the view's hierarchy exactly, so moving or renaming a child there means editing the
 * matching string here.
 */
using UnityEngine;
using UI;


public class JNHMuBiaoJiangLiUIPanel : PanelBase
{
	[HideInInspector]
	public UIPanel neiRong_pn;
	[HideInInspector]
	public UILabel guiZeNeiRong_txt;
	[HideInInspector]
	public UILabel shuLiang_txt;
	[HideInInspector]
	public UIWidget InsIcon_inicon;
	[HideInInspector]
	public UILabel dangQianJinDu_txt;
	[HideInInspector]
	public UILabel dangQianKeLin_txt;
	[HideInInspector]
	public UILabel xiaDangKeLin_txt;
	[HideInInspector]
	public UILabel yiDaJinDu_txt;
	[HideInInspector]
	public UILabel xuDaDao_txt;
	[HideInInspector]
	public UILabel lingQuShiJie_txt;
	[HideInInspector]
	public UISprite btn_lingQu_sp;
	[HideInInspector]
	public UISprite btn_guanBi_sp;

    public override void OnAwake(GameObject viewGO)

    {
        // The base setup runs before any of the lookups below read mTransform.
        base.OnAwake(viewGO);
        // Transform.Find resolves the slash path relative to mTransform. If nothing matches, it
        // returns null and the chained GetComponent throws, so the remaining fields stay unset.
        neiRong_pn = mTransform.Find("neiRong_pn").GetComponent<UIPanel>();
        guiZeNeiRong_txt = mTransform.Find("neiRong_pn/neiRong/guiZeNeiRong_txt").GetComponent<UILabel>();
        shuLiang_txt = mTransform.Find("neiRong_pn/neiRong/jiang/shuLiang_txt").GetComponent<UILabel>();
        // This node is fetched as the base UIWidget type, so any widget subclass placed on it
        // satisfies the lookup.
        InsIcon_inicon = mTransform.Find("neiRong_pn/neiRong/jiang/InsIcon_inicon").GetComponent<UIWidget>();
        dangQianJinDu_txt = mTransform.Find("neiRong_pn/neiRong/jiang/dangQianJinDu_txt").GetComponent<UILabel>();
        dangQianKeLin_txt = mTransform.Find("neiRong_pn/neiRong/jiang/dangQianKeLin_txt").GetComponent<UILabel>();
        xiaDangKeLin_txt = mTransform.Find("neiRong_pn/neiRong/jiang/xiaDangKeLin_txt").GetComponent<UILabel>();
        yiDaJinDu_txt = mTransform.Find("neiRong_pn/neiRong/jiang/yiDaJinDu_txt").GetComponent<UILabel>();
        xuDaDao_txt = mTransform.Find("neiRong_pn/neiRong/jiang/xuDaDao_txt").GetComponent<UILabel>();
        lingQuShiJie_txt = mTransform.Find("neiRong_pn/neiRong/lingQuShiJie_txt").GetComponent<UILabel>();
        btn_lingQu_sp = mTransform.Find("neiRong_pn/neiRong/btn_lingQu_sp").GetComponent<UISprite>();
        // The close button is a direct child of the root, outside neiRong_pn, so it does not share
        // the neiRong prefix the others depend on.
        btn_guanBi_sp = mTransform.Find("btn_guanBi_sp").GetComponent<UISprite>();
    }


    /// <summary>
    /// The base teardown runs first, then every reference is dropped so the panel object no longer
    /// holds these components.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        neiRong_pn = null;
        guiZeNeiRong_txt = null;
        shuLiang_txt = null;
        InsIcon_inicon = null;
        dangQianJinDu_txt = null;
        dangQianKeLin_txt = null;
        xiaDangKeLin_txt = null;
        yiDaJinDu_txt = null;
        xuDaDao_txt = null;
        lingQuShiJie_txt = null;
        btn_lingQu_sp = null;
        btn_guanBi_sp = null;
    }



 
}
