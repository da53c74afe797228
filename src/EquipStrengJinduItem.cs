/*
 * Shows one piece's progress toward the next master level of its wearing hero as a label and a
 * slider. The category is one of four: equip strengthen, equip refine, treasure strengthen or
 * treasure refine. Init stores the toggle and equipment, draws the progress through UpdatePane and
 * sets a click that selects the piece and opens the strengthen screen. UpdatePane can be called
 * again to refresh the bar after levels change.
 */
using UnityEngine;

public class EquipStrengJinduItem : UI.ItemBase
{

    public const string NAME = "UI/EquipUI/EquipStrengJinduItem.prefab";
    [SerializeField]
    private UILabel _lab_name;

    [SerializeField]
    private UILabel _lab_jindu;

    [SerializeField]
    private InstanceIconItem _insicon;

    [SerializeField]
    private UISlider _slider_jindu;

    /// <summary>
    /// equipData key of the piece; UpdatePane and the click handler read it.
    /// </summary>
    public string ID;

    private EquipUnit equip;
    /// <summary>
    /// Category chosen in Init; it decides which master level and target UpdatePane uses.
    /// </summary>
    private EquipStrengMasterMdt.StrengMasterToggle curTog;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        _lab_name = mTransform.Find("Label").GetComponent<UILabel>();
        _lab_jindu = mTransform.Find("Slider_jindu/Label_jindu").GetComponent<UILabel>();
        _insicon = new InstanceIconItem(mTransform.Find("icon"), IconType.Icon_equip);
        _slider_jindu = mTransform.Find("Slider_jindu").GetComponent<UISlider>();

    }
    public void Init(string id, EquipStrengthenFaceMdt.ShowType type, EquipStrengMasterMdt.StrengMasterToggle curTog)
    {
        ID = id;
        equip = ALDAREX.GameDataMgr.equipData.GetEquipUnit(ID);
        JSUtil.SetNameStr(_lab_name, equip);
        // curTog must be set before UpdatePane, which switches on it.
        this.curTog = curTog;
        UpdatePane();


        _insicon.SetIconType(() =>
        {
            _insicon.EquipIcon.Initialize(ID);
        });

        // Assigned with = rather than +=, so a repeated Init replaces the old handler instead of
        // adding a second one.
        UIEventListener.Get(mTransform.gameObject).onClick = (go) =>
         {
             ALDAREX.GameDataMgr.equipData.CurSeleteEquipId = ID;
             EquipStrengthenFaceMdt.openType = type;
             // NextType follows the piece's type: PT_EQUIP gives NT_Master_Equip, anything else
             // NT_Master_Baowu.
             if (equip.Type == PROP_TYPE.PT_EQUIP)
             {
                 ALDAREX.GameDataMgr.equipData.NextType = NextEquipType.NT_Master_Equip;
             }
             else
             {
                 ALDAREX.GameDataMgr.equipData.NextType = NextEquipType.NT_Master_Baowu;
             }
             ALDAREX.FaceCenter.OpenEquipStrengFace();
         };
    }

    /// <summary>
    /// The target is the next master level, capped at the category maximum: curMaster = min(master
    /// + 1, max). A toggle matching no case leaves the label and slider unchanged.
    /// </summary>
    public void UpdatePane()
    {
        int curMaster = 0;
        JSCSuitCfg suitcfg = null;
        switch (curTog)
        {
            case EquipStrengMasterMdt.StrengMasterToggle.equip_streng:
                // The strengthen target is curMaster * 10. Master 3 gives curMaster 4 and a target
                // of 40, so level 25 shows 25/40 with the slider at 0.625.
                curMaster = Mathf.Min((int)ALDAREX.GameDataMgr.equipData.getEquipStrengMaster(equip.heroId) + 1, ALDAREX.GameDataMgr.equipData.masterMaxLv_EquipStreng);
                _lab_jindu.text = EString.EFormat("{0}/{1}", ALDAREX.GameDataMgr.equipData.GetEquipUnit(ID).strengthenLv, curMaster * 10);
                _slider_jindu.value = ALDAREX.GameDataMgr.equipData.GetEquipUnit(ID).strengthenLv / (float)(curMaster * 10);
                break;
            case EquipStrengMasterMdt.StrengMasterToggle.equip_refine:
                curMaster = Mathf.Min((int)ALDAREX.GameDataMgr.equipData.getEquipRefineMaster(equip.heroId) + 1, ALDAREX.GameDataMgr.equipData.masterMaxLv_EquipRefine);
                // The refine target is activate_star of suit config curMaster + 2000, so curMaster
                // 2 reads config 2002.
                suitcfg = CfgMgr.Instance.GetSuitCfg(curMaster + 2000);
                _lab_jindu.text = EString.EFormat("{0}/{1}", ALDAREX.GameDataMgr.equipData.GetEquipUnit(ID).refineLv, suitcfg.activate_star);
                _slider_jindu.value = (float)ALDAREX.GameDataMgr.equipData.GetEquipUnit(ID).refineLv / suitcfg.activate_star;
                break;
            case EquipStrengMasterMdt.StrengMasterToggle.baowu_streng:
                curMaster = Mathf.Min((int)ALDAREX.GameDataMgr.equipData.getTreasureStrengMaster(equip.heroId) + 1, ALDAREX.GameDataMgr.equipData.masterMaxLv_BaoWuStreng);
                // Treasure strengthen uses suit config curMaster + 3000; the if/else below sets
                // the final text and slider.
                suitcfg = CfgMgr.Instance.GetSuitCfg(curMaster + 3000);
                _lab_jindu.text = EString.EFormat("{0}/{1}", ALDAREX.GameDataMgr.equipData.GetEquipUnit(ID).strengthenLv, suitcfg.activate_star);
                _slider_jindu.value = (float)ALDAREX.GameDataMgr.equipData.GetEquipUnit(ID).strengthenLv / suitcfg.activate_star;
                // At baowuStrengMaxLv the denominator becomes that maximum, so the label shows
                // max/max and the bar is exactly full.
                if (ALDAREX.GameDataMgr.equipData.GetEquipUnit(ID).strengthenLv == EquipData.baowuStrengMaxLv)
                {
                    _lab_jindu.text= EString.EFormat("{0}/{1}", ALDAREX.GameDataMgr.equipData.GetEquipUnit(ID).strengthenLv, EquipData.baowuStrengMaxLv);
                    _slider_jindu.value = (float)ALDAREX.GameDataMgr.equipData.GetEquipUnit(ID).strengthenLv / EquipData.baowuStrengMaxLv;
                }
                else
                {
                    _lab_jindu.text = EString.EFormat("{0}/{1}", ALDAREX.GameDataMgr.equipData.GetEquipUnit(ID).strengthenLv, suitcfg.activate_star);
                    _slider_jindu.value = (float)ALDAREX.GameDataMgr.equipData.GetEquipUnit(ID).strengthenLv / suitcfg.activate_star;
                }
                break;
            case EquipStrengMasterMdt.StrengMasterToggle.baowu_refine:
                curMaster = Mathf.Min((int)ALDAREX.GameDataMgr.equipData.getTreasureRefineMaster(equip.heroId) + 1, ALDAREX.GameDataMgr.equipData.masterMaxLv_BaoWuRefine);
                // The treasure refine target is curMaster itself: refine level 2 with curMaster 4
                // shows 2/4 and a slider of 0.5.
                _lab_jindu.text = EString.EFormat("{0}/{1}", ALDAREX.GameDataMgr.equipData.GetEquipUnit(ID).refineLv, curMaster);
                _slider_jindu.value = (float)ALDAREX.GameDataMgr.equipData.GetEquipUnit(ID).refineLv / curMaster;
                break;


            default:
                break;
        }
    }

    public override void OnDestroy()
    {
        // Destroys the row's GameObject, then clears the icon and drops references.
        GameObject.Destroy(mTransform.gameObject);
        base.OnDestroy();
        _insicon.Clear();

        _lab_name = null;

        _lab_jindu = null;

        _insicon = null;

        _slider_jindu = null;
        equip = null;
    }
}
