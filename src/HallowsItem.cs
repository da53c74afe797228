/*
 * Shows one hallows entry in either a make list or a select list, chosen by the OpenTheKind passed
 * to Init. For a non-null unit it fills the icon, name, description and equipped-hero line. In
 * make mode only the go button shows, and it opens the forging face. In select mode the body is
 * shifted and a wear or change button appears; both send the same put request for the selected
 * hero. Group headings are placed by comparing this unit with entries of the shared
 * hallowsData.hallowsSelectList.
 */
using UI;
using UnityEngine;
using ZMG;
using CEvent;

public class HallowsItem : ItemBase
{
    public const string NAME = "UI/EquipUI/HallowsEquipItem.prefab";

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

    private UILabel labState; //当前状态
    private UILabel hallowsName;
    private UILabel Label_refine; //精炼等级
    private UIButton Button_change_btn;
    private InstanceIconItem insIcon;
    private HallowsUnit hallowUnit;
    private HallowsItem.OpenTheKind openKind;
    private JSCSQ6ImageCfg cfg;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Mian_tr = mTransform.Find("Mian_tr").GetComponent<Transform>();
        Button_wear_btn = mTransform.Find("Mian_tr/Button_wear_btn").GetComponent<UIButton>();
        Label_wear_txt = mTransform.Find("Mian_tr/Button_wear_btn/Label_wear_txt").GetComponent<UILabel>();
        Button_go_btn = mTransform.Find("Mian_tr/Button_go_btn").GetComponent<UIButton>();
        IntroduceInfo_txt = mTransform.Find("Mian_tr/Widget_info_tween/IntroduceInfo_txt").GetComponent<UILabel>();
        Button_change_btn = mTransform.Find("Mian_tr/Button_change_btn").GetComponent<UIButton>();
        Tips_tr = mTransform.Find("Mian_tr/Tips_tr").GetComponent<Transform>();
        Label_Group_txt = mTransform.Find("Mian_tr/Tips_tr/Label_Group_txt").GetComponent<UILabel>();

        labState = mTransform.Find("Mian_tr/Label_state").GetComponent<UILabel>();
        hallowsName = mTransform.Find("Mian_tr/Label_Name").GetComponent<UILabel>();
        Label_refine = mTransform.Find("Mian_tr/Label_refine").GetComponent<UILabel>();
        insIcon = new InstanceIconItem(mTransform.Find("Mian_tr/Icon"), IconType.Icon_hallows);
        RegisterBtnEvent();
    }

    //传入对应的圣器单元unit
    public void Init(HallowsUnit hallowUnit, OpenTheKind openKind)
    {
        // A null unit hides the whole body, including its buttons, and skips updateShow.
        this.hallowUnit = hallowUnit;
        this.openKind = openKind;
        Mian_tr.gameObject.SetActive(hallowUnit != null);
        if (this.hallowUnit != null)
        {
            updateShow();
        }
    }

    private void RegisterBtnEvent()
    {
        UIEventListener.Get(Button_go_btn.gameObject).onClick = OnMakeBtnClick;
        UIEventListener.Get(Button_wear_btn.gameObject).onClick = OnWearBtnClick;
        UIEventListener.Get(Button_change_btn.gameObject).onClick = OnChangeBtnClick;
    }

    /// <summary>
    /// Mirrors the wear handler. It shows message 400174 and stops when IsBattlePeakTrial is true
    /// for the hero id in equipToHeroID. Otherwise it calls CacheBeforHeroAtt on the selected hero
    /// before the put request, records the hallows id and closes the selection face.
    /// </summary>
    private void OnChangeBtnClick(GameObject go)
    {
        if (ALDAREX.GameDataMgr.peakTrialData.IsBattlePeakTrial((int)hallowUnit.hallowsRewardUnit.equipToHeroID))
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_COMMON, 0, JSUtil.FormatUIString(400174));
            return;
        }
        HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
        heroUnit.CacheBeforHeroAtt();
        // The request takes an array of ids; the single-element array sends only this hallows for
        // the selected hero.
        MsgHallows.Instance.ReqPutHallows(new string[] { hallowUnit.hallowsID }, heroUnit.id);
        ALDAREX.GameDataMgr.hallowsData.currentHallowsID = hallowUnit.hallowsID;
        ALDAREX.FaceCenter.CloseEquipSeleteFace();
    }

    private void OnWearBtnClick(GameObject go)
    {

        // The wear button is shown only when equipToHeroID is 0, so this check always runs with
        // hero id 0.
        if (ALDAREX.GameDataMgr.peakTrialData.IsBattlePeakTrial((int)hallowUnit.hallowsRewardUnit.equipToHeroID))
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_COMMON, 0, JSUtil.FormatUIString(400174));
            return;
        }

        HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
        heroUnit.CacheBeforHeroAtt();
        MsgHallows.Instance.ReqPutHallows(new string[] { hallowUnit.hallowsID }, heroUnit.id);
        ALDAREX.GameDataMgr.hallowsData.currentHallowsID = hallowUnit.hallowsID;
        ALDAREX.FaceCenter.CloseEquipSeleteFace();
    }
   

    private void OnMakeBtnClick(GameObject go)
    {
        // Stops when function 122 is not open.
        if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(122, true))
            return;
            ALDAREX.GameDataMgr.hallowsData.currentHallowsID = hallowUnit.hallowsID;
            ALDAREX.FaceCenter.OpenHallowsForgingFace();
    }

    private void updateShow()
    {
        // Wear and change start hidden in every mode; only SetComactive, in select mode, turns one
        // back on.
        Button_go_btn.gameObject.SetActive(openKind == OpenTheKind.make_equip);
        Button_wear_btn.gameObject.SetActive(false);
        Button_change_btn.gameObject.SetActive(false);
        SetComactive();
        insIcon.SetIconType(delegate
        {
            insIcon.HallowsIcon.Initialize(hallowUnit.hallowsRewardUnit);
        });
        hallowsName.text = hallowUnit.hallowsRewardUnit.hallowsName;
        // The state line is empty for an unequipped hallows; otherwise it is UI string 40011
        // formatted with the wearing hero's name.
        labState.text = hallowUnit.hallowsRewardUnit.equipToHeroID == 0 ? "" : JSUtil.FormatUIString(40011, ALDAREX.GameDataMgr.heroData.GetHeroUnit(hallowUnit.hallowsRewardUnit.equipToHeroID).name);
        IntroduceInfo_txt.text = hallowUnit.hallowsRewardUnit.des;
    }

    //菜单选择对显示栏适配
    private void SetComactive()
    {

        // Positions and the heading are reset first because Init can be called again with another
        // unit or mode. Outside select mode the body stays at the origin with no heading.
        Mian_tr.localPosition = Vector3.zero;
        Tips_tr.localPosition = Vector3.zero;
        Tips_tr.gameObject.SetActive(false);
        if (openKind != OpenTheKind.select_equip) return;
        if (hallowUnit != null)
        {
            // With NotWearEndIndex 0, only the list's first entry gets heading 40637. Otherwise
            // the first entry gets 40636 and the entry at NotWearEndIndex gets 40637, with the
            // count check keeping that index inside the list. For a list of 5 with NotWearEndIndex
            // 3, entry 0 gets 40636 and entry 3 gets 40637.
            if (ALDAREX.GameDataMgr.hallowsData.NotWearEndIndex == 0)
            {
                if (hallowUnit.hallowsID == ALDAREX.GameDataMgr.hallowsData.hallowsSelectList[0].hallowsID)
                {
                    Tips_tr.gameObject.SetActive(true);
                    Tips_tr.localPosition = new Vector3(0f, 160f, 0f);
                    Label_Group_txt.text = JSUtil.FormatUIString(40637);
                }
            }
            else
            {
                if (hallowUnit.hallowsID == ALDAREX.GameDataMgr.hallowsData.hallowsSelectList[0].hallowsID)
                {
                    Tips_tr.gameObject.SetActive(true);
                    Tips_tr.localPosition = new Vector3(0f, 160f, 0f);
                    Label_Group_txt.text = JSUtil.FormatUIString(40636);
                }
                if (ALDAREX.GameDataMgr.hallowsData.hallowsSelectList.Count > ALDAREX.GameDataMgr.hallowsData.NotWearEndIndex
                    && hallowUnit.hallowsID == ALDAREX.GameDataMgr.hallowsData.hallowsSelectList[ALDAREX.GameDataMgr.hallowsData.NotWearEndIndex].hallowsID)
                {
                    Tips_tr.gameObject.SetActive(true);
                    Tips_tr.localPosition = new Vector3(0f, 160f, 0f);
                    Label_Group_txt.text = JSUtil.FormatUIString(40637);
                }
            }


            // Equipped entries move down 80 when NotWearEndIndex is 0, or 160 otherwise, and get
            // the change button. Unequipped entries move down 80 and get the wear button. These
            // shifts apply to every select entry, not only to those with a heading.
            if (hallowUnit.hallowsRewardUnit.equipToHeroID != 0)
            {
                if (ALDAREX.GameDataMgr.hallowsData.NotWearEndIndex == 0)
                {
                    Mian_tr.localPosition = new Vector3(0, -80f, 0f);
                }
                else
                {
                    Mian_tr.localPosition = new Vector3(0, -160f, 0f);
                }
                Button_change_btn.gameObject.SetActive(true);
            }
            else
            {
                Mian_tr.localPosition = new Vector3(0, -80f, 0f);
                Button_wear_btn.gameObject.SetActive(true);
            }
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Mian_tr = null;
        Button_wear_btn = null;
        Label_wear_txt = null;
        Button_go_btn = null;
        Button_change_btn = null;
        IntroduceInfo_txt = null;
        Tips_tr = null;
        Label_Group_txt = null;
        hallowUnit = null;
        labState = null;
        hallowsName = null;
        insIcon.OnDestroy();
        insIcon = null;
        Label_refine = null;
        cfg = null;
    }

    /// <summary>
    /// NONE shows no go button and skips the select layout; make_equip shows the go button;
    /// select_equip enables the headings, the offsets and the wear or change button.
    /// </summary>
    public enum OpenTheKind
    {
        NONE = 0,
        make_equip = 1,
        select_equip = 2,
    }
}
