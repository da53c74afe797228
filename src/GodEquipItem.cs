/*
 * Shows one god-equipment entry, which is either a finished piece or a chip that can be exchanged
 * for one. Init loads the prop unit and picks the layout by its type. A finished piece shows its
 * description and owned count. A chip shows an owned/needed count taken from its exchange config,
 * plus a red hint when enough are owned. The single button uses the unit, exchangeID and needNum
 * that Init stored, so Init must run before any click.
 */
using UI;
using UnityEngine;

public class GodEquipItem : ItemBase
{
    public const string NAME = "UI/EquipUI/GodEquipItem.prefab";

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

    [SerializeField]
    private UILabel Label_GodEquipNum;

    private NotifyItem Streng_redHint_ny;

    private PropUnit unit;
    private bool isExchang;
    private uint exchangeID;
    private int needNum;
    private GameObject chip_go;
    private UILabel info_txt;
    private JSCExchangeCfg exchangeCfg;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        _button_go = mTransform.Find("Button_go_btn").GetComponent<UIButton>();
        InsIcon = new InstanceIconItem(mTransform.Find("Icon"), IconType.Icon_goods);
        LabName = mTransform.Find("Label_Name").GetComponent<UILabel>();
        chip_go = mTransform.Find("Label_chip").gameObject;
        info_txt = mTransform.Find("Label_Info").GetComponent<UILabel>();
        LabNum = mTransform.Find("Label_chip/Label_Num").GetComponent<UILabel>();
        LabCombin = mTransform.Find("Label_chip/Label_combin").GetComponent<UILabel>();
        BtnName = mTransform.Find("Button_go_btn/lable_buttonname").GetComponent<UILabel>();
        Label_GodEquipNum = mTransform.Find("Label_GodEquipNum").GetComponent<UILabel>();
        Streng_redHint_ny = new NotifyItem(mTransform.Find("Streng_redHint_ny"));
        // The handler is bound once on awake and reads unit at click time, so a later Init changes
        // what the same button does.
        RegisterBtnEvent();
        // The combine label stays hidden, and Init only ever sets it to empty text.
        LabCombin.gameObject.SetActive(false);
    }

    public override void OnDestroy()
    {
        Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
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
        info_txt = null;
        chip_go = null;
        Label_GodEquipNum = null;
    }

    private void RegisterBtnEvent()
    {
        // For a finished piece, the button opens the god equipment face only when function 108 is
        // open. For a chip, it requests one exchange when enough are owned; otherwise it opens the
        // get-way face for the needed count.
        UIEventListener.Get(_button_go.gameObject).onClick = (delegate(GameObject go)
        {
            if (unit.Type == PROP_TYPE.PT_GODEQUIP)
            {
                if (ALDAREX.GameDataMgr.functionData.IsOpenFunction(108, true))
                {
                    ALDAREX.GameDataMgr.godEquipData.curGodEquipID = (int)ID;
                    ALDAREX.FaceCenter.OpenGodEquipFace();
                }
            }
            else
            {
                if (unit.num >= needNum)
                {
                    MsgProp.Instance.ReqExchange(exchangeID, 1, 0);
                }
                else
                {
                    ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, unit.id, (uint)needNum);
                    ALDAREX.FaceCenter.OpenPropGetwayFace();
                }
            }
        });
    }
    public void Init(uint id)
    {
        ID = id;
        unit = ALDAREX.GameDataMgr.propData.GetPropUnit(ID);
        InsIcon.SetIconType(delegate
        {
            InsIcon.GoodsIcon.Initialize(unit.id);
            InsIcon.GoodsIcon.SetBox(true);
            
        });
        // The item config is looked up by the same id and supplies the exchange id used in the
        // chip branch.
        JSCItemCfg cfg = CfgMgr.Instance.GetItemCfg((int)ID);     
        JSUtil.SetNameStr(LabName, unit);
        if (unit.Type == PROP_TYPE.PT_GODEQUIP)
        {
            info_txt.gameObject.SetActive(true);
            chip_go.gameObject.SetActive(false);
            info_txt.text = unit.Describe;
            Streng_redHint_ny.SetShowState(false);
            BtnName.text = EString.EFormat("{0}", JSUtil.FormatUIString(40730));
            Label_GodEquipNum.gameObject.SetActive(true);
            Label_GodEquipNum.text = EString.EFormat("X{0}", unit.num);
        }
        else if(unit.Type == PROP_TYPE.PT_GODEQUIP_CHIP)
        {
            Label_GodEquipNum.gameObject.SetActive(false);
            info_txt.gameObject.SetActive(false);
            chip_go.gameObject.SetActive(true);
            exchangeCfg = CfgMgr.Instance.GetExchangeCfg(cfg.exchangeID);
            this.exchangeID = (uint)cfg.exchangeID;

            // Only the first required-item count of the exchange config is used as the chip cost.
            this.needNum = exchangeCfg.needItemNum_1;

            // Example: owning 30 chips against a cost of 50 takes the else branch, which shows
            // 30/50 in the shortfall colour, caption 2022 and no red hint. With 50 or more, the
            // caption becomes 2023 and the hint shows.
            if ((int)unit.num >= needNum)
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
                LabCombin.text ="";
                Streng_redHint_ny.SetShowState(false);
            }
        }
    }
}
