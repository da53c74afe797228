/*
 * Extends the generated circle-draw panel with its wrap content, scroll view and background. It
 * also holds two 16-slot arrays of effect objects, one "hong" and one "cai" for each
 * CircleDrawItem child under itemPanel/itemTable_go.
 */
using UnityEngine;
public class IntegralCircleDrawFaceView : IntegralCircleDrawUIPanel {
    public GameObject[] RedItemList;
    public GameObject[] CaiItemList;
    public MUIWrapContent boxWarp;
    public UIScrollView ItemPanel;
    public GameObject backGround;
    public override void OnAwake(GameObject viewGO) {
        base.OnAwake(viewGO);
        boxWarp = Grid_item_go.GetComponent<MUIWrapContent>();

        ItemPanel = ItemPanel_pn.GetComponent<UIScrollView>();

        backGround = mTransform.Find("SpriteBG/BG").gameObject;

        // Slot i maps to CircleDrawItem{i+1} and UIEffect{i+1}, so slot 0 is
        // CircleDrawItem1/UIEffect1_hong_go. All 32 paths must exist, because .gameObject on a
        // null Find result throws during OnAwake.
        RedItemList = new GameObject[16];
        for (int i = 0; i < RedItemList.Length; i++)
        {
            RedItemList[i] = mTransform.Find(EString.EFormat("itemPanel/itemTable_go/CircleDrawItem{0}/UIEffect{1}_hong_go", i+1, i+1)).gameObject;
        }
        CaiItemList = new GameObject[16];
        for (int i = 0; i < CaiItemList.Length; i++)
        {
            CaiItemList[i] = mTransform.Find(EString.EFormat("itemPanel/itemTable_go/CircleDrawItem{0}/UIEffect{1}_cai_go", i + 1, i + 1)).gameObject;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        RedItemList = null;
        CaiItemList = null;
        boxWarp = null;
        ItemPanel = null;
    }
}
