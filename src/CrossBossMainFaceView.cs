/*
 * Builds the view layer of the boss main screen. It clones the player item template into two
 * pinned first-place rows, one person and one Sociaty, and into five rows each for the person and
 * Sociaty lists. It then caches tweens, sprites, colliders and wrap components and fills labels
 * from UI strings. Both lists stay inactive while rows are added, and their wrap components are
 * enabled only at the end of InitUIView. OnDestroy tears down the pinned rows, then the listed
 * rows, then the base panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class CrossBossMainFaceView : CrossBossMainUIPanel
{
    /// <summary>
    /// Size and cell width pairs for the first-place row and for normal rows; the first-place value
    /// is the larger one in each pair.
    /// </summary>
    public int topSizeX = 86;
    public int topSizeY = 114;
    public int topCellWidth = 82;

    public int normalSizeX = 64;
    public int normalSizeY = 84;
    public int normalCellWidth = 65;

    /// <summary>
    /// Holds the boss name label's spacingY as read in InitUIView.
    /// </summary>
    public int bossNameSpacingY;

    public BoxCollider Button_Att_BoxCollider;
    public UISprite Button_Att_Sp;
    /// <summary>
    /// Model_ShakeOldPos keeps the model's starting local position, and the shake tween runs
    /// between two offsets from it.
    /// </summary>
    public TweenPosition Model_ShakeTw = null;
    public Vector3 Model_ShakeOldPos;

    public MUIWrapContent PlayerWarp;
    public MUIWrapContent SociatyWarp;

    /// <summary>
    /// Map each listed row's GameObject to its item object; OnAwake adds five entries to each, and
    /// OnDestroy releases them through ClearItemBase.
    /// </summary>
    public Dictionary<GameObject, CrossBossPlayerItem> PlayerItemDic = new Dictionary<GameObject, CrossBossPlayerItem>();
    public Dictionary<GameObject, CrossBossSociatyItem> SociatyItemDic = new Dictionary<GameObject, CrossBossSociatyItem>();

    public CrossBossPlayerItem topPerson;
    public CrossBossSociatyItem topSociaty;

    public UISprite Button_person_sp;
    public UISprite Button_Sociaty_sp;

    public UISprite topButton_GuiShu_sp;
    public UISprite topButton_ZengYi_sp;
    public UISprite topButton_YuanHu_sp;
    public UISprite topButton_Foe_sp;

    public Transform flag1_Tf;
    public Transform flag2_Tf;

    public TweenPosition giftEff_Tp;
    public TweenScale giftEff_Ts;
    public TweenPosition giftShake_Tp;
    public TweenRotation giftShake_Tr;

    public TweenScale giftBtn_Ts;

    public override void OnAwake(GameObject go)
    {
        base.OnAwake(go);

        // Both lists are kept inactive while rows are parented into them.
        PlayerInfoList_go.SetActive(false);
        SociatyInfoList_go.SetActive(false);

        //================================是个人
        GameObject topPersonItemGo = GameObject_Instantiate.Instantiate(playerItem_go);
        GameObject_Hierarchy.ChangeParent(topPersonItemGo, MainUI_go);
        topPersonItemGo.SetActive(false);
        topPerson = new CrossBossPlayerItem();
        topPerson.OnAwake(topPersonItemGo);
        // After isNo1Item is set, the row is laid out larger: its background is widened to 773 and
        // the rank, name, slider, icon and tip are moved.
        topPerson.isNo1Item = true;

        topPerson.Line_go.SetActive(false);
        topPerson.topDoubleBg_go.SetActive(true);
        topPerson.mTransform.localPosition = new Vector3(209,275,0);
        topPerson.mTransform.localScale = Vector3.one;
        topPerson.ItemBG_go.GetComponent<UISprite>().width = 773;
        // Only x is replaced; the template's y is kept.
        topPerson.ItemRank_txt.transform.localPosition = new Vector3(-38, topPerson.ItemRank_txt.transform.localPosition.y, 0);

        topPerson.RoleName_txt.transform.localPosition = new Vector3(148, 51, 0);
        topPerson.GRInfoName_txt.transform.localPosition = new Vector3(146, -23, 0);

        topPerson.sliderDown_go.transform.localPosition = new Vector3(152, 0, 0);
        // The += moves these relative to the template position, unlike the absolute positions set
        // just above.
        topPerson.UIIcon_go.transform.localPosition += new Vector3(-38, 0, 0);
        topPerson.tipBg.localPosition += new Vector3(-6, 0, 0);

        // Cached so the sprites of the first-place row's four action buttons can be changed
        // directly.
        topButton_GuiShu_sp = topPerson.Button_GuiShu_go.GetComponent<UISprite>();
        topButton_ZengYi_sp = topPerson.Button_ZengYi_go.GetComponent<UISprite>();
        topButton_YuanHu_sp = topPerson.Button_YuanHu_go.GetComponent<UISprite>();
        topButton_Foe_sp = topPerson.Button_Foe_go.GetComponent<UISprite>();

        //================================是战盟
        GameObject topSociatyItemGo = GameObject_Instantiate.Instantiate(playerItem_go);
        GameObject_Hierarchy.ChangeParent(topSociatyItemGo, MainUI_go);
        topSociatyItemGo.SetActive(false);
        topSociaty = new CrossBossSociatyItem();
        topSociaty.OnAwake(topSociatyItemGo);
        topSociaty.isNo1Item = true;

        topSociaty.Line_go.SetActive(false);
        topSociaty.topDoubleBg_go.SetActive(true);

        topSociaty.mTransform.localPosition = new Vector3(209, 275, 0);
        topSociaty.mTransform.localScale = Vector3.one;
        topSociaty.ItemBG_go.GetComponent<UISprite>().width = 773;
        topSociaty.ItemRank_txt.transform.localPosition = new Vector3(-38, topSociaty.ItemRank_txt.transform.localPosition.y, 0);

        topSociaty.RoleName_txt.transform.localPosition = new Vector3(160, 51, 0);
        topSociaty.SLInfoName_txt.transform.localPosition = new Vector3(159, 0, 0);
        topSociaty.UIIcon_go.transform.localPosition += new Vector3(-40, 0, 0);
        topSociaty.tipBg.localPosition += new Vector3(-6, 0, 0);

        // Five rows are created per list, each active under its list and registered in the
        // dictionary under its GameObject.
        for (int i = 0; i < 5; i++)
        {
            GameObject tempPlayerItemGo = GameObject_Instantiate.Instantiate(playerItem_go);
            GameObject_Hierarchy.ChangeParent(tempPlayerItemGo, PlayerInfoList_go);
            tempPlayerItemGo.SetActive(true);
            CrossBossPlayerItem tempItemClass = new CrossBossPlayerItem();
            tempItemClass.OnAwake(tempPlayerItemGo);

            PlayerItemDic.Add(tempPlayerItemGo, tempItemClass);
        }

        for (int i = 0; i < 5; i++)
        {
            GameObject tempPlayerItemGo = GameObject_Instantiate.Instantiate(playerItem_go);
            GameObject_Hierarchy.ChangeParent(tempPlayerItemGo, SociatyInfoList_go);
            tempPlayerItemGo.SetActive(true);
            CrossBossSociatyItem tempItemClass = new CrossBossSociatyItem();
            tempItemClass.OnAwake(tempPlayerItemGo);

            SociatyItemDic.Add(tempPlayerItemGo, tempItemClass);
        }

        // Runs only after all rows are parented, so the wrap components it enables last already
        // have their children.
        InitUIView();
    }

    private void InitUIView()
    {
        bossNameSpacingY = monsterName_txt.spacingY;

        // The shake runs around the model's resting position. At rest at (0,0,0), it goes from
        // (25,10,0) to (-10,-10,0). Reading the position before setting from and to keeps the
        // offsets relative to where the model is placed.
        Model_ShakeTw = Model_fbx.GetComponent<TweenPosition>();
        Model_ShakeOldPos = Model_fbx.transform.localPosition;
        Model_ShakeTw.from = Model_ShakeOldPos + new Vector3(25, 10, 0);
        Model_ShakeTw.to = Model_ShakeOldPos + new Vector3(-10, -10, 0);

        Button_person_sp = Button_person_go.GetComponent<UISprite>();
        Button_Sociaty_sp = Button_sociaty_go.GetComponent<UISprite>();

        PlayerWarp = PlayerInfoList_go.GetComponent<MUIWrapContent>();
        SociatyWarp = SociatyInfoList_go.GetComponent<MUIWrapContent>();

        Button_Att_BoxCollider = Button_Att_go.GetComponent<BoxCollider>();
        Button_Att_Sp = Button_Att_go.GetComponent<UISprite>();

        flag1_Tf = flag1_sp.GetComponent<Transform>();
        flag2_Tf = flag2_sp.GetComponent<Transform>();

        // Labels are filled from the UI string table through JSUtil.FormatUIString.
        FightDes_txt.text = JSUtil.FormatUIString(353);
        HelpDes_txt.text = JSUtil.FormatUIString(200108);
        Button_personDes_txt.text = JSUtil.FormatUIString(200110);
        Button_sociatyDes_txt.text = JSUtil.FormatUIString(200111);

        giftEff_Ts = giftEff_go.GetComponent<TweenScale>();
        giftEff_Tp = giftEff_go.GetComponent<TweenPosition>();

        giftShake_Tp = UI_shijie_bossdiaoluo_go.GetComponent<TweenPosition>();
        giftShake_Tr = UI_shijie_bossdiaoluo_go.GetComponent<TweenRotation>();

        // Gift_go gets a TweenScale added when it has none, so giftBtn_Ts is never null; the other
        // tween lookups here have no such fallback.
        giftBtn_Ts = Gift_go.GetComponent<TweenScale>();
        if (giftBtn_Ts == null)
        {
            giftBtn_Ts = Gift_go.AddComponent<TweenScale>();
        }
        // Enabled last, after both lists hold their five rows.
        PlayerWarp.enabled = true;
        SociatyWarp.enabled = true;
    }

	public override void OnDestroy()
    {
        Button_person_sp = null;
        Button_Sociaty_sp = null;

        // The pinned rows are in neither dictionary, so ClearItemBase would not reach them; they
        // are torn down here on their own.
        topPerson.OnDestroy();
        topSociaty.OnDestroy();

        topPerson = null;
        topSociaty = null;

        // Releases the listed rows kept in the two dictionaries.
        UI.ItemBase.ClearItemBase(PlayerItemDic);
        UI.ItemBase.ClearItemBase(SociatyItemDic);

        PlayerWarp = null;
        SociatyWarp = null;

        Button_Att_Sp = null;
        Button_Att_BoxCollider = null;

        base.OnDestroy();
    }
}
