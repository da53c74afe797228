/*
 * Extends QianDaoUIPanel with the sign-in panel's wrap content, scroll view and three goods icons,
 * resolved in OnAwake after the base panel is set up; OnDestroy clears the icons and drops the
 * references.
 */
using UnityEngine;

public class QianDaoFaceView : QianDaoUIPanel
{
	public MUIWrapContent Equipwrap;
	public UIScrollView MingGeBeiBao_sv;
	public InstanceIconItem InsIcon1;
	public InstanceIconItem InsIcon2;
	public InstanceIconItem InsIcon3;
	
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		// Found by path under the panel's transform.
		MingGeBeiBao_sv = mTransform.Find("Obj_equip_go/Panel_equip_pn").GetComponent<UIScrollView>();
		Equipwrap = Grid_equip_go.GetComponent<MUIWrapContent>();
		InsIcon1 = new InstanceIconItem(InsIcon1_inicon, IconType.Icon_goods );
		InsIcon2 = new InstanceIconItem(InsIcon2_inicon, IconType.Icon_goods );
		InsIcon3 = new InstanceIconItem(InsIcon3_inicon, IconType.Icon_goods );
	}
	
	public override void OnDestroy ()
	{
		base.OnDestroy ();
		MingGeBeiBao_sv = null;
		Equipwrap = null;
		InsIcon1.Clear ();
		InsIcon2.Clear ();
		InsIcon3.Clear ();
		InsIcon1 = null;
		InsIcon2 = null;
		InsIcon3 = null;
	}
}
