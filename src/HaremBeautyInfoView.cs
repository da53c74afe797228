/*
 * Extends the generated info panel binding by caching, once the view object wakes, a two-entry
 * array of the upgrade and up-star buttons, every child of the star grid in child order, and the
 * UIButton on the patronize sprite; OnDestroy drops these references after the base cleanup.
 */
using UnityEngine;

public class HaremBeautyInfoView : HaremBeautyInfoUIPanel
{

    public GameObject[] buttonArray;
    public GameObject[] starArray;

    public UIButton upLv;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        buttonArray = new GameObject[2];
        buttonArray[0] = Button_upgrade_go;
        buttonArray[1] = Button_upStar_go;
        starArray = new GameObject[Grid_StarLv_go.transform.childCount];
        for (int i = 0; i < Grid_StarLv_go.transform.childCount; i++)
        {
            starArray[i] = Grid_StarLv_go.transform.GetChild(i).gameObject;
        }
        upLv = Sprite_Patronize_sp.gameObject.GetComponent<UIButton>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        buttonArray = null;
        starArray = null;
        upLv = null;
    }
}
