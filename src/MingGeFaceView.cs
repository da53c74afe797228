/*
 * Binds the rune slot items and caches the controls the rune panel needs. OnAwake creates 21
 * RuneIconItem objects, gives each its array index, and attaches each one to the matching fuWen
 * sprite. It also looks up the equip scroll view, the wrap content on the equip grid, and the
 * hongDian sprite under each of the four mgBUT buttons. OnDestroy tears down every item and then
 * drops all of these references, so it relies on OnAwake having run first.
 */
using UI;
using UnityEngine;


public class MingGeFaceView : MingGeUIPanel
{
	public MUIWrapContent Equipwrap;
	public UIScrollView MingGeBeiBao_sv;
    public UISprite mgBtn1_hongDian;
    public UISprite mgBtn2_hongDian;
    public UISprite mgBtn3_hongDian;
    public UISprite mgBtn4_hongDian;

	public RuneIconItem[] runeItemList;

	public override void OnAwake (GameObject viewGO)
	{
		base.OnAwake (viewGO);

		// The length of 21 must match the fuWen_1_sp to fuWen_21_sp bindings below: item i is
		// attached to fuWen_(i+1)_sp, so item 0 goes to fuWen_1_sp and item 20 to fuWen_21_sp.
		runeItemList = new RuneIconItem[21];
		for (int i = 0; i < runeItemList.Length; i++) {
			runeItemList [i] = new RuneIconItem ();
			runeItemList [i].SetIndex (i);
		}
		runeItemList[0].OnAwake (fuWen_1_sp.gameObject);
		runeItemList[1].OnAwake (fuWen_2_sp.gameObject);
		runeItemList[2].OnAwake (fuWen_3_sp.gameObject);
		runeItemList[3].OnAwake (fuWen_4_sp.gameObject);
		runeItemList[4].OnAwake (fuWen_5_sp.gameObject);
		runeItemList[5].OnAwake (fuWen_6_sp.gameObject);
		runeItemList[6].OnAwake (fuWen_7_sp.gameObject);
		runeItemList[7].OnAwake (fuWen_8_sp.gameObject);
		runeItemList[8].OnAwake (fuWen_9_sp.gameObject);
		runeItemList[9].OnAwake (fuWen_10_sp.gameObject);
		runeItemList[10].OnAwake (fuWen_11_sp.gameObject);
		runeItemList[11].OnAwake (fuWen_12_sp.gameObject);
		runeItemList[12].OnAwake (fuWen_13_sp.gameObject);
		runeItemList[13].OnAwake (fuWen_14_sp.gameObject);
		runeItemList[14].OnAwake (fuWen_15_sp.gameObject);
		runeItemList[15].OnAwake (fuWen_16_sp.gameObject);
		runeItemList[16].OnAwake (fuWen_17_sp.gameObject);
		runeItemList[17].OnAwake (fuWen_18_sp.gameObject);
		runeItemList[18].OnAwake (fuWen_19_sp.gameObject);
		runeItemList[19].OnAwake (fuWen_20_sp.gameObject);
		runeItemList[20].OnAwake (fuWen_21_sp.gameObject);

		// The path is resolved relative to mTransform. If a child is renamed, Find returns null
		// and GetComponent then throws.
		MingGeBeiBao_sv = mTransform.Find("Obj_equip_go/Panel_equip_pn").GetComponent<UIScrollView>();
		Equipwrap = this.Grid_equip_go.GetComponent<MUIWrapContent>();

	    // Each button must have a child named "hongDian" that carries a UISprite.
	    mgBtn1_hongDian = GameObjectVisitor.FindChild(mgBUT_1_go, "hongDian").GetComponent<UISprite>();
        mgBtn2_hongDian = GameObjectVisitor.FindChild(mgBUT_2_go, "hongDian").GetComponent<UISprite>();
        mgBtn3_hongDian = GameObjectVisitor.FindChild(mgBUT_3_go, "hongDian").GetComponent<UISprite>();
        mgBtn4_hongDian = GameObjectVisitor.FindChild(mgBUT_4_go, "hongDian").GetComponent<UISprite>();

    }

	public override void OnDestroy ()
	{
		base.OnDestroy ();
		// This assumes runeItemList was filled by OnAwake; the loop runs before the array is
		// nulled.
		for (int i = 0; i < runeItemList.Length; i++) {
			runeItemList[i].OnDestroy();
		}

		runeItemList = null;
        MingGeBeiBao_sv = null;
        Equipwrap = null;
        mgBtn1_hongDian = null;
        mgBtn2_hongDian = null;
        mgBtn3_hongDian = null;
        mgBtn4_hongDian = null;
	}
}
