/*
 * Shows one refine cost slot with a prop icon tinted by whether the player holds any and the
 * prop's count. It also shows the exp the prop adds, read from the selected equipment's refineCfg
 * by slot index. Clicking the slot opens the getway screen for the prop. Init reads
 * equipData.CurSeleteEquipId, so that must already point at the equipment being refined.
 */
using UnityEngine;
using DRARIRO;

public class EquipRefineItem
    : UI.PanelBase
{
    [SerializeField]
    private InstanceIconItem InsIcon;

    [SerializeField]
    private UILabel LabNum;

    [SerializeField]
    private UILabel LabExp;

    [SerializeField]
    private UIButton buttonState;


    private uint ID;
    private PropUnit unit;
    private EquipUnit _curEquipUnit;

    private int index = 0; //第几个item
    /// <summary>
    /// Exp value of this slot, copied from the costitemValue field that matches index.
    /// </summary>
    private int addValue = 0;


    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        // The icon wraps the item's own root transform, and the clickable UIButton is taken from
        // that root as well.
        InsIcon = new InstanceIconItem(mTransform, IconType.Icon_goods);
        LabNum = mTransform.Find("refineNum").GetComponent<UILabel>();
        LabExp = mTransform.Find("refinExp").GetComponent<UILabel>();
        this.buttonState = mTransform.GetComponent<UIButton>();
        UIEventListener.Get(this.buttonState.gameObject).onClick += OnClickEvent;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        InsIcon.Clear();
        InsIcon = null;
        LabNum = null;
        LabExp = null;
        this.buttonState = null;
    }

    private void OnClickEvent(GameObject go)
    {
        ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, ID);
        ALDAREX.FaceCenter.OpenPropGetwayFace();

    }

    /// <summary>
    /// index 0 to 3 picks costitemValue_1 to _4 for both the label and addValue; any other index
    /// leaves LabExp and addValue as they were.
    /// </summary>
    public void Init(uint id, int index)
    {
        ID = id;
        unit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(id);        
        this.index = index;
        InsIcon.SetIconType(() =>
         {
             InsIcon.GoodsIcon.Initialize(id);

             InsIcon.GoodsIcon.SetColor(isHavePropUnit(id));
         });
        LabNum.text = EString.EFormat("X{0}", unit.num);


        _curEquipUnit = ALDAREX.GameDataMgr.equipData.GetEquipUnit(ALDAREX.GameDataMgr.equipData.CurSeleteEquipId);
        if (index == 0)
        {
            // The first line shows the gain and the second the text 2031, each coloured with NGUI
            // colour tags.
            LabExp.text = EString.EFormat("[00ff00]+{0}[-]\n[c600ff]{1}[-]", _curEquipUnit.refineCfg.costitemValue_1, JSUtil.FormatUIString(2031));
            addValue = _curEquipUnit.refineCfg.costitemValue_1;

        }
        else if (index == 1)
        {
            LabExp.text = EString.EFormat("[00ff00]+{0}[-]\n[c600ff]{1}[-]", _curEquipUnit.refineCfg.costitemValue_2, JSUtil.FormatUIString(2031));
            addValue = _curEquipUnit.refineCfg.costitemValue_2;

        }
        else if (index == 2)
        {
            LabExp.text = EString.EFormat("[00ff00]+{0}[-]\n[c600ff]{1}[-]", _curEquipUnit.refineCfg.costitemValue_3, JSUtil.FormatUIString(2031));
            addValue = _curEquipUnit.refineCfg.costitemValue_3;

        }
        else if (index == 3)
        {
            LabExp.text = EString.EFormat("[00ff00]+{0}[-]\n[c600ff]{1}[-]", _curEquipUnit.refineCfg.costitemValue_4, JSUtil.FormatUIString(2031));
            addValue = _curEquipUnit.refineCfg.costitemValue_4;
        }

    }


    /// <summary>
    /// True only when the prop exists and its count is not 0, so a held prop with count 0 counts as
    /// absent.
    /// </summary>
    private bool isHavePropUnit(uint id)
    {
        bool isHave = false;

        if (ALDAREX.GameDataMgr.propData.IsHavePropUnit(id))
        {
            if (ALDAREX.GameDataMgr.propData.GetPropUnit(id).num != 0)
            {
                isHave = true;
            }
        }

        return isHave;
    }


}
