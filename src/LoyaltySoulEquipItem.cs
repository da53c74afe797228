/*
 * Displays one loyalty soul as a list entry in one of two modes set by Init. In make_equip mode it
 * shows a go button that opens the soul's info face. In select_equip mode it shifts the entry, may
 * show a group header and shows either a wear or a change button. Init stores the soul and mode
 * and calls updateShow, which calls SetComactive for the select-mode layout. The wear and change
 * handlers send a put-on request for the currently selected hero and position type, record the
 * soul in the shared loyalty soul data and close the equipment selection face.
 */
using UnityEngine;
using UI;
using CEvent;
using ZMG;

public class LoyaltySoulEquipItem : ItemBase
{
    public const string NAME = "UI/LoyaltySoulUI/LoyaltySoulEquipItem.prefab";

    [HideInInspector]
    public Transform Mian_tr;
    [HideInInspector]
    public UIButton Button_wear_btn;
    [HideInInspector]
    public UILabel Label_wear_txt;
    [HideInInspector]
    public UIButton Button_go_btn;
    [HideInInspector]
    public UILabel IntroduceInfo_txt;
    [HideInInspector]
    public Transform Tips_tr;
    [HideInInspector]
    public UILabel Label_Group_txt;

    /// <summary>
    /// Mode passed to Init; updateShow and SetComactive branch on it. NONE shows neither the go
    /// button nor any of the select-mode layout.
    /// </summary>
    public enum OpenTheKind {NONE = 0,make_equip = 1,select_equip = 2};

    UILabel labState;
    UILabel loyaltySoulName;
    UILabel Label_refine;
    UIButton Button_change_btn;
    InstanceIconItem insIcon;

    /// <summary>
    /// Soul shown by this entry; when it is null, Init hides Mian_tr and skips every content
    /// update.
    /// </summary>
    LoyaltySoulUnit loyaltySoulUnit;
    OpenTheKind openKind;

    /// <summary>
    /// Each child widget is found by a fixed hierarchy path, so the prefab must keep these paths.
    /// The icon helper is built before RegisterBtnEvent wires the three click handlers.
    /// </summary>
    public override void OnAwake (GameObject viewGO)
    {
        base.OnAwake (viewGO);
        Mian_tr = mTransform.Find("Mian_tr").GetComponent<Transform> ();
        Button_wear_btn = mTransform.Find ("Mian_tr/Button_wear_btn").GetComponent<UIButton> ();
        Label_wear_txt = mTransform.Find ("Mian_tr/Button_wear_btn/Label_wear_txt").GetComponent<UILabel> ();
        Button_go_btn = mTransform.Find ("Mian_tr/Button_go_btn").GetComponent<UIButton> ();
        IntroduceInfo_txt = mTransform.Find ("Mian_tr/Widget_info_tween/IntroduceInfo_txt").GetComponent<UILabel> ();
        Button_change_btn = mTransform.Find ("Mian_tr/Button_change_btn").GetComponent<UIButton> ();
        Tips_tr = mTransform.Find ("Mian_tr/Tips_tr").GetComponent<Transform> ();
        Label_Group_txt = mTransform.Find ("Mian_tr/Tips_tr/Label_Group_txt").GetComponent<UILabel> ();

        labState = mTransform.Find ("Mian_tr/Label_state").GetComponent<UILabel> ();
        loyaltySoulName = mTransform.Find("Mian_tr/Label_Name").GetComponent<UILabel>();

        Label_refine = mTransform.Find ("Mian_tr/Label_refine").GetComponent<UILabel> ();

        insIcon = new InstanceIconItem (mTransform.Find ("Mian_tr/Icon"), IconType.Icon_hallows);

        RegisterBtnEvent ();
    }

    /// <summary>
    /// Init can be called again with another soul or mode; each call rebuilds the whole display
    /// through updateShow.
    /// </summary>
    public void Init(LoyaltySoulUnit loyaltySoulUnit,OpenTheKind openKind)
    {
        this.loyaltySoulUnit = loyaltySoulUnit;
        this.openKind = openKind;

        Mian_tr.gameObject.SetActive (loyaltySoulUnit != null);
        if (this.loyaltySoulUnit != null)
            updateShow ();
    }


    /// <summary>
    /// 事件注册区域
    /// </summary>
    void RegisterBtnEvent ()
    {
        UIEventListener.Get (Button_go_btn.gameObject).onClick = OnMakeBtnClick;
        UIEventListener.Get (Button_wear_btn.gameObject).onClick = OnWearBtnClick;
        UIEventListener.Get (Button_change_btn.gameObject).onClick = OnChangeBtnClick;
    }

    /// <summary>
    /// Follows the same steps as OnWearBtnClick and wears the soul on the currently selected hero
    /// at the selected position type. SetComactive shows this button instead of the wear button
    /// when the soul is already worn by some hero.
    /// </summary>
    void OnChangeBtnClick(GameObject go)
    {
        // The guard checks the hero that currently wears this soul, not the selected hero. If that
        // hero is in a peak trial battle, only a hint appears and no request is sent.
        if (ALDAREX.GameDataMgr.peakTrialData.IsBattlePeakTrial((int)this.loyaltySoulUnit.equipHeroID))
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.FT_HINT, 0, JSUtil.FormatUIString(400234));
            return;
        }
        HeroUnit curHero = ALDAREX.GameDataMgr.heroData.GetHeroUnit (ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
        // Called before the request is built, so whatever it caches is taken before the wear
        // request goes out.
        curHero.CacheBeforHeroAtt ();
        

        // One-element array holding this soul at the shared curSelectPositionType, sent for the
        // hero id read from the hero data's current selection.
        MsgLoyaltySoul.Instance.ReqPutLoyaltySoul(new Request16903.loyaltySoulWear[]
        {
            new Request16903.loyaltySoulWear()
            {
                loyaltySoulID = loyaltySoulUnit.loyaltySoulID,
                positionType = ALDAREX.GameDataMgr.loyaltySoulData.curSelectPositionType,
            }
        }, curHero.id, false);

        // Marks the Hero panel way and the current soul in the shared data, then closes the
        // selection face.
        ALDAREX.GameDataMgr.loyaltySoulData.loyaltySoulInfoPanelType = LoyaltySoulInfoFaceMdt.PanelWay.Hero;
        ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltySoulID = loyaltySoulUnit.loyaltySoulID;
        ALDAREX.FaceCenter.CloseEquipSeleteFace ();
    }

    void OnWearBtnClick(GameObject go)
    {
        // SetComactive shows the wear button only when equipHeroID is 0, so in practice this check
        // runs with hero id 0.
        if (ALDAREX.GameDataMgr.peakTrialData.IsBattlePeakTrial((int)this.loyaltySoulUnit.equipHeroID))
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.FT_HINT, 0, JSUtil.FormatUIString(400234));
            return;
        }
        HeroUnit curHero = ALDAREX.GameDataMgr.heroData.GetHeroUnit (ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
        curHero.CacheBeforHeroAtt ();
        
        MsgLoyaltySoul.Instance.ReqPutLoyaltySoul(new Request16903.loyaltySoulWear[]
        {
            new Request16903.loyaltySoulWear()
            {
                loyaltySoulID = loyaltySoulUnit.loyaltySoulID,
                positionType = ALDAREX.GameDataMgr.loyaltySoulData.curSelectPositionType,
            }
        }, curHero.id, false);

        ALDAREX.GameDataMgr.loyaltySoulData.loyaltySoulInfoPanelType = LoyaltySoulInfoFaceMdt.PanelWay.Hero;
        ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltySoulID = loyaltySoulUnit.loyaltySoulID;
        ALDAREX.FaceCenter.CloseEquipSeleteFace ();
    }

    /// <summary>
    /// Used only in make_equip mode, the one mode in which updateShow shows the go button.
    /// </summary>
    void OnMakeBtnClick(GameObject go)
    {
        
        // Function 133 must be open, and true is passed through to IsOpenFunction. A closed
        // function returns here with no state change.
        if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(133,true))
        return;

        // The current soul id and the BackPack panel way are written before
        // OpenLoyaltySoulInfoFace is called, so both are set by the time the info face opens.
        ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltySoulID = loyaltySoulUnit.loyaltySoulID;
        ALDAREX.GameDataMgr.loyaltySoulData.loyaltySoulInfoPanelType = LoyaltySoulInfoFaceMdt.PanelWay.BackPack;
        ALDAREX.FaceCenter.OpenLoyaltySoulInfoFace ();
    }

    void updateShow()
    {

        // The wear and change buttons start hidden on every refresh. SetComactive shows at most
        // one of them, and only in select_equip mode.
        Button_go_btn.gameObject.SetActive (openKind == OpenTheKind.make_equip);
        Button_wear_btn.gameObject.SetActive (false);
        Button_change_btn.gameObject.SetActive (false);
        SetComactive ();

        // The icon content is filled in a callback passed to SetIconType rather than set directly
        // here.
        insIcon.SetIconType (() => {
            insIcon.HallowsIcon.Initialize (loyaltySoulUnit);
        });

        JSUtil.SetNameStr (loyaltySoulName, loyaltySoulUnit.loyaltySoulName, loyaltySoulUnit.quatily);
        // An equipHeroID of 0 leaves the state label empty. Any other id formats that hero's name
        // into UI string 40011.
        labState.text = loyaltySoulUnit.equipHeroID == 0?"":JSUtil.FormatUIString (40011,ALDAREX.GameDataMgr.heroData.GetHeroUnit(loyaltySoulUnit.equipHeroID).name);

        IntroduceInfo_txt.text = loyaltySoulUnit.GetStrengthAttitudeStr();
    }

    /// <summary>
    /// loyaltySoulSelectList is read as two groups split at notWearEndIndex, and the first entry of
    /// each group gets the header in Tips_tr. Example: with notWearEndIndex 3 and five entries,
    /// entry 0 gets string 40636 and entry 3 gets 40637. With notWearEndIndex 0 there is a single
    /// group, and entry 0 gets 40637.
    /// </summary>
    void SetComactive()
    {
        // Resets to the default layout first, so an entry refreshed for another soul or mode does
        // not keep an earlier offset or header.
        Mian_tr.localPosition = Vector3.zero;
        Tips_tr.localPosition = Vector3.zero;
        Tips_tr.gameObject.SetActive (false);
        if (openKind != OpenTheKind.select_equip)
            return;
        // In select mode loyaltySoulSelectList must not be empty, because entry 0 is read without
        // a count check.
        if (loyaltySoulUnit != null)
        {
            if (ALDAREX.GameDataMgr.loyaltySoulData.notWearEndIndex == 0)
            {
                if (loyaltySoulUnit.loyaltySoulID == ALDAREX.GameDataMgr.loyaltySoulData.loyaltySoulSelectList [0].loyaltySoulID)
                {
                    Tips_tr.gameObject.SetActive (true);
                    Tips_tr.localPosition = new Vector3 (0, 160, 0);
                    Label_Group_txt.text = JSUtil.FormatUIString (40637);
                }
            } else
            {
                if (loyaltySoulUnit.loyaltySoulID == ALDAREX.GameDataMgr.loyaltySoulData.loyaltySoulSelectList [0].loyaltySoulID)
                {
                    Tips_tr.gameObject.SetActive (true);
                    Tips_tr.localPosition = new Vector3 (0, 160, 0);
                    Label_Group_txt.text = JSUtil.FormatUIString (40636);
                }
                // The second header is set only when notWearEndIndex is a valid index. When the
                // count equals notWearEndIndex, the second group is empty and no entry gets that
                // header.
                if (ALDAREX.GameDataMgr.loyaltySoulData.loyaltySoulSelectList.Count > ALDAREX.GameDataMgr.loyaltySoulData.notWearEndIndex) {
                    if (loyaltySoulUnit.loyaltySoulID == ALDAREX.GameDataMgr.loyaltySoulData.loyaltySoulSelectList [ALDAREX.GameDataMgr.loyaltySoulData.notWearEndIndex].loyaltySoulID)
                    {
                        Tips_tr.gameObject.SetActive (true);
                        Tips_tr.localPosition = new Vector3 (0, 160, 0);
                        Label_Group_txt.text = JSUtil.FormatUIString (40637);
                    }
                }
            }

            // Entries move down to leave room for the header. Worn souls move 80 with one group
            // and 160 with two, and unworn souls always move 80. Worn souls get the change button
            // and unworn ones the wear button.
            if (loyaltySoulUnit.equipHeroID != 0)
            {
                if (ALDAREX.GameDataMgr.loyaltySoulData.notWearEndIndex == 0)
                    Mian_tr.localPosition = new Vector3 (0, -80, 0);
                else
                    Mian_tr.localPosition = new Vector3 (0, -160, 0);
                Button_change_btn.gameObject.SetActive (true);
            } else {
                Mian_tr.localPosition = new Vector3 (0, -80, 0);
                Button_wear_btn.gameObject.SetActive (true);
            } 
        }
    }

    /// <summary>
    /// The icon helper is released through its own OnDestroy before its reference is dropped.
    /// </summary>
    public override void OnDestroy ()
    {
        base.OnDestroy ();
        Mian_tr = null;
        Button_wear_btn = null;
        Label_wear_txt = null;
        Button_go_btn = null;
        Button_change_btn = null;
        IntroduceInfo_txt = null;
        Tips_tr = null;
        Label_Group_txt = null;
        loyaltySoulUnit = null;

        labState = null;
        loyaltySoulName = null;
        insIcon.OnDestroy ();
        insIcon = null;
        Label_refine = null;
    }
}
