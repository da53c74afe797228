/*
 * Shows a read-only detail panel for one item config passed in through SetData. If the item's type
 * is 6 or 8, its icon and attributes come from the item itself. Otherwise the panel follows the
 * item's exchange config to the item that exchange produces, and shows that item's icon and
 * attributes. The name, description and refine lookup still use the passed item. SetData must run
 * before OnOpen, because UpdatePanel reads itemCfg without a null check. The optional close
 * callback runs on every close and is dropped on destroy.
 */
using System;
using UI;

public class RobChipInfoMdt : MediatorBase<RobChipInfoView>
{
    /// <summary>
    /// Item whose icon, quality and base attribute are shown: the passed item itself for types 6
    /// and 8, else the item its exchange config produces.
    /// </summary>
    private JSCItemCfg propEquipCfg;
    private JSCItemCfg itemCfg;

    /// <summary>
    /// Optional callback taken from the second SetData argument.
    /// </summary>
    private Action closeCall;

    #region properties

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.RobChipInfoFace); }
    }

    public override int needPanelNum
    {
        get { return 4; }
    }

    #endregion

    public override void OnDestroy()
    {
        base.OnDestroy();
        closeCall = null;
    }

    public override void OnClose()
    {
        if (closeCall != null)
        {
            closeCall();
        }
    }

    public override void OnOpen()
    {
        // Depths place the info panel one step above the frame panel, so the text draws over the
        // frame.
        view.Panel_info_pn.depth = view.depth + 3;
        view.Panel_bjkuang_pn.depth = view.depth + 2;
        UpdatePanel();
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_btn.gameObject).onClick = delegate(UnityEngine.GameObject go)
        {
        };
    }


    /// <summary>
    /// data[0] must be a JSCItemCfg and data[1], if present, an Action; the explicit casts throw on
    /// other types. Null or empty data keeps the previous values.
    /// </summary>
    public override void SetData(params object[] data)
    {
        if (data != null && data.Length > 0)
        {
            itemCfg = (JSCItemCfg) data[0];
            if (data.Length > 1)
            {
                closeCall = (Action) data[1];
            }
        }
    }

    private void UpdatePanel()
    {
        view.Label_name_txt.text = ALDAREX.GameDataMgr.propData.GetNameStr(itemCfg.name, itemCfg.level);
        propEquipCfg = itemCfg;
        if (itemCfg.type == 6 || itemCfg.type == 8)
        {
        }
        else
        {
            JSCExchangeCfg exchaceCfg = CfgMgr.Instance.GetExchangeCfg(itemCfg.exchangeID);
            propEquipCfg = CfgMgr.Instance.GetItemCfg(exchaceCfg.itemID);
        }
        //装备描述

        view.Ins_icon.SetIconType(delegate { view.Ins_icon.EquipIcon.Initialize((uint) (propEquipCfg.id)); });

        EquipUnit item = new EquipUnit();
        item.id = (uint) (propEquipCfg.id);
        // Refine key from the passed item id: for example, id 3080005 gives (5)*1000+1 = 5001.
        JSCTreasuresRefine2Cfg refineCfg = CfgMgr.Instance.GetTreasuresRefine2Cfg((itemCfg.id - 3080000)*1000 + 1);
        view.Label_tz_tile_txt.text = itemCfg.descrip;

        //强化后指标
        view.Label_strengLevel_txt.text = EString.EFormat("{0}/{1}", 1, ALDAREX.GameDataMgr.playerData.Level*2);
        view.Label_refine_txt.text = EString.EFormat("{0}", propEquipCfg.quality);
        //基础属性
        view.Label_jichu01_value_txt.text = EString.EFormat("{0}/{1}", 1, ALDAREX.GameDataMgr.playerData.Level*2);
        view.Label_jichu02_key_txt.text = EString.EFormat("{0}", JSUtil.GetAttributeName(propEquipCfg.att_type_1));
        view.Label_jichu02_value_txt.text = EString.EFormat("+{0}", propEquipCfg.att_fix_1);
        view.Label_refine01_key_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(2016));
        view.Label_refine01_value_txt.text = EString.EFormat("{0}", 1, ALDAREX.GameDataMgr.playerData.Level/2);

        view.Label_refine02_key_txt.text = EString.EFormat("{0}", JSUtil.GetAttributeName(refineCfg.attribute_1));
        // Value is divided by 100 and cast to long, which drops the fraction: 1550 shows as +15%.
        view.Label_refine02_value_txt.text = EString.EFormat("+{0}%", (long) (refineCfg.per_1/100));

        view.Label_refine03_key_txt.text = EString.EFormat("{0}", JSUtil.GetAttributeName(refineCfg.attribute_2));
        view.Label_refine03_value_txt.text = EString.EFormat("+{0}", (long) (refineCfg.value_2/100));
    }
}
