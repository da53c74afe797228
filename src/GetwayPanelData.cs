/*
 * Holds where a get-item jump should go: a getway type, an id, a demanded count and an equip type.
 * GetEquipId turns the equip type into an item id read from config.
 */
using System.Runtime.CompilerServices;

public class GetwayPanelData
{
    public EPropGetwayType type;
    public uint id;
    public uint demandeNum;
    public EQUIP_TYPE equipType;

    public void AssinGotoData(EPropGetwayType type, uint id, uint demandeNum = 0)
    {
        this.id = id;
        this.type = type;
        this.demandeNum = demandeNum;
    }

    public void AssinGotoData(EPropGetwayType type, EQUIP_TYPE equipType)
    {
        // Keeps the current id, resets demandeNum to 0, then sets the equip type.
        this.AssinGotoData(type, this.id, 0);
        this.equipType = equipType;
    }

    public void Clear()
    {
        this.type = EPropGetwayType.PGT_Prop;
        this.id = 0;
        this.demandeNum = 0;
        this.equipType = EQUIP_TYPE.ET_NONE;
    }

    /// <summary>
    /// Only weapon, head, chest and foot map to config entries; any other type logs and returns 0.
    /// </summary>
    public uint GetEquipId()
    {
        switch (this.equipType)
        {
            case EQUIP_TYPE.ET_WEAPON:
                return (uint) CfgMgr.Instance.GetAllConfigCfg(0x51).int_value;

            case EQUIP_TYPE.ET_HEAD:
                return (uint) CfgMgr.Instance.GetAllConfigCfg(0x52).int_value;

            case EQUIP_TYPE.ET_CHEST:
                return (uint) CfgMgr.Instance.GetAllConfigCfg(0x53).int_value;

            case EQUIP_TYPE.ET_FOOT:
                return (uint) CfgMgr.Instance.GetAllConfigCfg(0x54).int_value;
        }
        EDebug.Log(EString.EFormat("暂不支持类型{0}的装备，默认跳转", this.equipType), false);
        return 0;
    }
}
