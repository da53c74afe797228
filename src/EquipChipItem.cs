/*
 * Shows a prop's held count against the amount one exchange needs and turns its button into either
 * an exchange or a getway shortcut. Init reads the PropUnit and the item's exchange config,
 * caching exchangeID, exchangeCfg and needNum, which the click handler bound in OnAwake reads
 * later. With enough items a click sends one exchange or opens the quantity face in ChipExchange
 * mode with a maximum count; otherwise it opens the getway face for the prop.
 */
using System;
using UI;
using UnityEngine;

public class EquipChipItem : ItemBase
{
    public const string NAME = "UI/EquipUI/EquipChipItem.prefab";

    public uint ID;

    [SerializeField]
    private UIButton _button_go;
    [SerializeField]
    private InstanceIconItem InsIcon;
    [SerializeField]
    private UILabel LabNum;
    [SerializeField]
    private UILabel LabName;
    [SerializeField]
    private UILabel LabCombin;
    [SerializeField]
    private UILabel BtnName;

    private NotifyItem Streng_redHint_ny;   // 状态提示

    private PropUnit unit;

    private bool isExchang;
    private uint exchangeID;
    /// <summary>
    /// Taken from needItemNum_1 of the exchange config; the click handler divides the held count by
    /// it, so it must be positive.
    /// </summary>
    private int needNum;
    private JSCExchangeCfg exchangeCfg;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        _button_go = mTransform.Find("Button_go_btn").GetComponent<UIButton>();
        InsIcon = new InstanceIconItem(mTransform.Find("Icon"), IconType.Icon_goods);
        LabName = mTransform.Find("Label_Name").GetComponent<UILabel>();
        LabNum = mTransform.Find("Label_Num").GetComponent<UILabel>();
        LabCombin = mTransform.Find("Label_combin").GetComponent<UILabel>();
        BtnName = mTransform.Find("Button_go_btn/lable_buttonname").GetComponent<UILabel>();
        Streng_redHint_ny = new NotifyItem(mTransform.Find("Streng_redHint_ny"));
        RegisterBtnEvent();
        // The combine label starts hidden, and Init only sets it to empty text.
        LabCombin.gameObject.SetActive(false);
    }

    public override void OnDestroy()
    {
        UnityEngine.Object.Destroy(this.mTransform.gameObject);
        base.OnDestroy();
        InsIcon.OnDestroy();
        InsIcon = null;
        LabName = null;
        LabNum = null;
        _button_go = null;
        BtnName = null;
        unit = null;
        exchangeCfg = null;
        LabCombin = null;

        Streng_redHint_ny.Clear();
        Streng_redHint_ny = null;
    }

    private void RegisterBtnEvent()
    {
        // Bound once for the row's lifetime; it reads unit, needNum, exchangeID and exchangeCfg as
        // left by the latest Init.
        UIEventListener.Get(_button_go.gameObject).onClick = (GameObject go) =>
        {
            if (unit.num >= needNum)
            {
                // Number of exchanges the held count covers, capped at 5 for PT_EQUIP_CHIP.
                // Example: num 23 and needNum 10 give 2, so the quantity face opens with
                // exchangeNumMax 2; num 12 gives 1 and sends one request.
                int useNum = (int)unit.num / needNum;
                if (unit.Type == PROP_TYPE.PT_EQUIP_CHIP)
                    useNum = Mathf.Min(5, useNum);
                if (useNum == 1)
                {
                    // A single exchange for PT_EQUIP_CHIP is sent directly; other types first need
                    // IsOpenFunction(108, true) to be true, otherwise the click does nothing.
                    if (unit.Type == PROP_TYPE.PT_EQUIP_CHIP)
                        MsgProp.Instance.ReqExchange(exchangeID, (uint)useNum, 0, true);
                    else
                    {
                        if (ALDAREX.GameDataMgr.functionData.IsOpenFunction(108, true))
                            MsgProp.Instance.ReqExchange(exchangeID, (uint)useNum, 0, true);
                    }
                }
                else
                {
                    // The quantity face reads these four propData fields, so they are set before
                    // it opens.
                    ALDAREX.GameDataMgr.propData.curPropID = exchangeCfg.itemID;
                    ALDAREX.GameDataMgr.propData.exchangeID = exchangeCfg.id;
                    ALDAREX.GameDataMgr.propData.exchangeNumMax = useNum;
                    ALDAREX.GameDataMgr.propData.usingPropFaceType = UsingPropFaceType.ChipExchange;
                    ALDAREX.FaceCenter.OpenUsingpropFace();
                }
            }
            else
            {              
                // Not enough held: the getway face is prepared with the prop ID and needNum as the
                // target amount.
                ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, unit.id, (uint)needNum);
                ALDAREX.FaceCenter.OpenPropGetwayFace();
            }
        };
    }


    //初始化界面
    public void Init(uint id)
    {
        ID = id;
        unit = ALDAREX.GameDataMgr.propData.GetPropUnit(ID);

        InsIcon.SetIconType(() =>
        {
            InsIcon.GoodsIcon.Initialize(unit.id);
            if (unit.Type == PROP_TYPE.PT_EQUIP_CHIP)
            {
                InsIcon.GoodsIcon.SetEquipChipInfoFace(true);
            }
            else
            {
                InsIcon.GoodsIcon.SetOrnamentInfoFace(true);
            }
        });

        // The item config is looked up by the same ID cast to int; its exchangeID selects the
        // exchange config whose needItemNum_1 becomes needNum.
        var itemCfg = CfgMgr.Instance.GetItemCfg((int)ID);
        exchangeCfg = CfgMgr.Instance.GetExchangeCfg(itemCfg.exchangeID);
        exchangeID = (uint)itemCfg.exchangeID;
        needNum = exchangeCfg.needItemNum_1;

        //名称 数量
        JSUtil.SetNameStr(LabName, unit);

        // Enough held shows caption 2023, one color tag and the red hint; otherwise caption 2022,
        // another color tag and no hint. Example: num 7, needNum 10 shows "7/10" with the second
        // tag.
        if (unit.num >= needNum)
        {
            BtnName.text = EString.EFormat("{0}", JSUtil.FormatUIString(2023));
            LabNum.text = EString.EFormat("[30ff00]{0}/{1}[-]", unit.num, needNum);
            LabCombin.text = "";
            Streng_redHint_ny.SetShowState(true);
        }
        else
        {
            BtnName.text = EString.EFormat("{0}", JSUtil.FormatUIString(2022));
            LabNum.text = EString.EFormat("[c22000]{0}/{1} [-]", unit.num, needNum);
            LabCombin.text = "";
            Streng_redHint_ny.SetShowState(false);
        }
    }
}
