/*
 * Caches a totem panel's view objects by fixed hierarchy paths. These are a wrap grid and six rune
 * slots, each with an object, icon sprite, label, quality sprite and notify object. They also
 * include five effect objects and two sets of four arrow objects under the normal and suit
 * property groups. OnAwake must run before the public arrays are used, and OnDestroy nulls every
 * one of them.
 */
using UnityEngine;

public class TotemFaceView : TotemShowUIPanel {

    public MUIWrapContent totemGrd;

    public GameObject[] runeObjectList;

    public UISprite[] runeSpList;

    public UILabel[] runeLabList;

    public UISprite[] runeQualityList;

    public GameObject[] effectObjList;

    public GameObject[] runeNotifyList;

    public GameObject[] NormalJianTouList;

    public GameObject[] SuitJianTouList;

    public override void OnAwake(GameObject viewGO)
    {
		base.OnAwake (viewGO);

        runeObjectList = new GameObject[6];
        runeSpList = new UISprite[6];
        runeQualityList = new UISprite[6];
        runeLabList = new UILabel[6];
        runeNotifyList = new GameObject[6];
        effectObjList = new GameObject[5];
        NormalJianTouList = new GameObject[4];
        SuitJianTouList = new GameObject[4];

        totemGrd = mTransform.Find("totemGrd/totemPn_go/totem_pn/totemgrd_go").GetComponent<MUIWrapContent>();

        // Slots alternate sides by index: even indexes are found under "Left_go" and odd ones
        // under "Right_go". The number in the path is index+1 either way, so index 0 is runeItem1
        // on the left and index 1 is runeItem2 on the right.
        for (int i = 0; i < runeObjectList.Length;++i )
        {
            if(i%2==0) //偶数 代表左边
            {
                runeObjectList[i] = mTransform.Find(EString.EFormat("Rune_go/Left_go/runeItem{0}_go", i + 1)).gameObject;
                runeSpList[i] = mTransform.Find(EString.EFormat("Rune_go/Left_go/runeItem{0}_go/runeIcon{1}_sp", i + 1, i + 1)).GetComponent<UISprite>();
                runeLabList[i] = mTransform.Find(EString.EFormat("Rune_go/Left_go/runeItem{0}_go/runeIcon{1}_txt", i + 1, i + 1)).GetComponent<UILabel>();
                runeQualityList[i] = mTransform.Find(EString.EFormat("Rune_go/Left_go/runeItem{0}_go/runeIconQuality{1}_sp", i + 1, i + 1)).GetComponent<UISprite>();
                runeNotifyList[i] = mTransform.Find(EString.EFormat("Rune_go/Left_go/runeItem{0}_go/runeIcon{1}Notify_go", i+1,i+1)).gameObject;
            }
            else if (i % 2 == 1) //奇数 代表右边
            {
                runeObjectList[i] = mTransform.Find(EString.EFormat("Rune_go/Right_go/runeItem{0}_go", i + 1)).gameObject;
                runeSpList[i] = mTransform.Find(EString.EFormat("Rune_go/Right_go/runeItem{0}_go/runeIcon{1}_sp", i + 1, i + 1)).GetComponent<UISprite>();
                runeLabList[i] = mTransform.Find(EString.EFormat("Rune_go/Right_go/runeItem{0}_go/runeIcon{1}_txt", i + 1, i + 1)).GetComponent<UILabel>();
                runeQualityList[i] = mTransform.Find(EString.EFormat("Rune_go/Right_go/runeItem{0}_go/runeIconQuality{1}_sp", i + 1, i + 1)).GetComponent<UISprite>();
                runeNotifyList[i] = mTransform.Find(EString.EFormat("Rune_go/Right_go/runeItem{0}_go/runeIcon{1}Notify_go", i + 1, i + 1)).gameObject;
            } 

            
        }
        for (int i = 0; i < effectObjList.Length;++i )
        {
            effectObjList[i] = mTransform.Find("effectDizuo_go/zuo_" + (i + 1)).gameObject;
        }
        for(int i=0;i<NormalJianTouList.Length;++i)
        {
            // Path numbers are 1-based. The normal set uses "JianTou" while the suit set uses
            // "SuitJiantou" with a lower-case t, so any renamed children must keep each spelling.
            NormalJianTouList[i] = mTransform.Find("Right_go/Right_pn/tween_go/Prop_go/NormalPro_go/normalJianTou_go/JianTou" + (i + 1) + "_go").gameObject;
        }
        for (int i = 0; i < SuitJianTouList.Length; ++i)
        {
            SuitJianTouList[i] = mTransform.Find("Right_go/Right_pn/tween_go/Prop_go/SuitPro_go/suitJianTou_go/SuitJiantou" + (i + 1) + "_go").gameObject;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        runeObjectList = null;
        runeSpList = null;
        runeQualityList = null;
        runeLabList = null;
        effectObjList = null;
        totemGrd = null;
        runeNotifyList = null;
        NormalJianTouList = null;
        SuitJianTouList = null;
    }
}
