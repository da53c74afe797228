/*
 * List entry for one book. OnAwake caches the labels, the star grid with its children and a goods
 * icon. RefreshArmsBookItem writes the name, level, star dots, icon and selection mark from a
 * unit. OnDestroy clears the icon and the references.
 */
using UnityEngine;
using UI;

public class ArmsBookItem : ItemBase
{
    public const string NAME = "UI/ArmsCourtUI/ArmsBookItem.prefab";

	private GameObject ArmsBookIcon_go;
	private UILabel Label_ArmsBookItemName_txt;
	private UILabel Label_ArmsBookItemLv_txt;
	private UIGrid Grid_ArmsBookStar_grd;
	private UISprite Sprite_Selected;

	private GameObject[] ArmsBookStarArray;

	private InstanceIconItem armsBookIcon;

    public ArmsBookUnit unit;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		ArmsBookIcon_go = mTransform.Find("ArmsBookIcon_go").gameObject;
		Label_ArmsBookItemName_txt = mTransform.Find("Label_ArmsBookItemName_txt").GetComponent<UILabel>();
		Label_ArmsBookItemLv_txt = mTransform.Find("Label_ArmsBookItemLv_txt").GetComponent<UILabel>();
		Grid_ArmsBookStar_grd = mTransform.Find("Grid_ArmsBookStar_grd").GetComponent<UIGrid>();
		armsBookIcon = new InstanceIconItem(ArmsBookIcon_go, IconType.Icon_goods);
        Sprite_Selected = mTransform.Find("ArmsBookIcon_go/Sprite_Selected").GetComponent<UISprite>();


        // The star slots are the grid's children at awake time. Children added later are not
        // tracked.
        ArmsBookStarArray = new GameObject[Grid_ArmsBookStar_grd.transform.childCount];
		for (int i = 0; i < Grid_ArmsBookStar_grd.transform.childCount; i++)
		{
			ArmsBookStarArray[i] = Grid_ArmsBookStar_grd.transform.GetChild(i).gameObject;
		}
	}

    public void RefreshArmsBookItem(ArmsBookUnit unit,bool isUpdataSelect)
    {
        this.unit = unit;

        ArmsCourtData.SetArmsBooksName(Label_ArmsBookItemName_txt, unit);
        Label_ArmsBookItemLv_txt.text = JSUtil.FormatUIString(200290, unit.ArmsBooklv);
        // Star counts above 5 reuse the same dots in a second colour. For example, 7 stars lights
        // the first 2 dots as hongdian, while 3 stars lights 3 dots as wjpz_cheng. Unlit dots are
        // WJPZ_z.
        if (unit.ArmsBookStar > 5)
		{
            for (int i = 0; i < ArmsBookStarArray.Length; i++)
            {
                ArmsBookStarArray[i].GetComponent<UISprite>().spriteName = (i < unit.ArmsBookStar - 5) ? "hongdian":"WJPZ_z";
            }
		}
		else
		{
            for (int i = 0; i < ArmsBookStarArray.Length; i++)
            {
                ArmsBookStarArray[i].GetComponent<UISprite>().spriteName = (i < unit.ArmsBookStar) ? "wjpz_cheng" : "WJPZ_z";
            }
        }
		// Lays the grid out again after the dots change.
		Grid_ArmsBookStar_grd.Reposition();
        armsBookIcon.mTransform.gameObject.SetActive(true);
        armsBookIcon.SetIconType(() => {
            armsBookIcon.GoodsIcon.Initialize((uint)unit.ItemID);
            armsBookIcon.GoodsIcon.SetTipsFace(false);
        });
        // When isUpdataSelect is true, the mark follows the book being trained; otherwise it
        // follows the book chosen in the pack. Both checks compare object references.
        Sprite_Selected.gameObject.SetActive(isUpdataSelect ? unit == ALDAREX.GameDataMgr.armsCourtData.nowTrainArmsBookUnit : unit == ALDAREX.GameDataMgr.armsCourtData.nowPackArmsBookUnit);
    }

	public override void OnDestroy()
	{
		base.OnDestroy();
		ArmsBookIcon_go = null;
		Label_ArmsBookItemName_txt = null;
		Label_ArmsBookItemLv_txt = null;
		Grid_ArmsBookStar_grd = null;
		ArmsBookStarArray = null;
		Sprite_Selected = null;
		armsBookIcon.Clear();
		armsBookIcon = null;
	}
}
