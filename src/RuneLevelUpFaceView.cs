/*
 * Caches a rune level-up panel's view objects by fixed hierarchy paths. These cover six rune slots
 * with their select and notify children, three level-up entries each with an add object and a
 * label, five effect objects, and the wrap grid. OnAwake must run before any public array is read,
 * and OnDestroy clears them all.
 */
using UnityEngine;

public class RuneLevelUpFaceView : RuneLevelUpUIPanel {

    public MUIWrapContent itemTable_grd;

    public GameObject[] runeObjList;

    public GameObject[] levelUpItemAddList;

    public GameObject[] runeSelectList;

    public UILabel[] levelUpItemLabList;

    public GameObject[] effectObjList;

    public GameObject[] runeNotifyList;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        // The array sizes fix how many numbered children are looked up. Paths are 1-based, so
        // index 0 maps to "runeItem1_go". A missing child makes Find return null, and the
        // following .gameObject or GetComponent call throws.
        runeObjList = new GameObject[6];
        levelUpItemAddList = new GameObject[3];
        levelUpItemLabList = new UILabel[3];
        effectObjList = new GameObject[5];
        runeSelectList = new GameObject[6];
        runeNotifyList = new GameObject[6];

        for (int i = 0; i < runeObjList.Length; ++i)
        {
            runeObjList[i] = mTransform.Find("runeTable_grd/runeItem" + (i + 1) + "_go").gameObject;
        }
        for (int i = 0; i < levelUpItemAddList.Length; ++i)
        {
            levelUpItemAddList[i] = mTransform.Find("propGo/Next_go/levelUpItem_grd/levelUpItem" + (i + 1) + "_go/levelUpItemAdd_go").gameObject;
        }
        for (int i = 0; i < levelUpItemLabList.Length; ++i)
        {
            levelUpItemLabList[i] = mTransform.Find("propGo/Next_go/levelUpItem_grd/levelUpItem" + (i + 1) + "_go/levelUpItemLab_txt").GetComponent<UILabel>();
        }

        itemTable_grd = mTransform.Find("itemTable_pn/itemTable_grd").GetComponent<MUIWrapContent>();

        for (int i = 0; i < runeSelectList.Length; ++i)
        {
            runeSelectList[i] = mTransform.Find("runeTable_grd/runeItem"+(i+1)+"_go/selectGo").gameObject;
        }

        for(int i=0;i<effectObjList.Length;++i)
        {
            effectObjList[i] = mTransform.Find("effectDizuo_go/zuo_" + (i + 1)).gameObject;
        }

        for (int i = 0; i < runeNotifyList.Length; ++i)
        {
            // Both placeholders take the same number, so index 2 resolves
            // "runeTable_grd/runeItem3_go/Notify3_go".
            runeNotifyList[i] = mTransform.Find(EString.EFormat("runeTable_grd/runeItem{0}_go/Notify{1}_go", (i + 1), (i + 1))).gameObject;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        itemTable_grd = null;

        runeObjList = null;

        levelUpItemAddList = null;

        levelUpItemLabList = null;

        runeSelectList = null;

        effectObjList = null;

        runeNotifyList = null;
    }
}
