/*
 * Shows an equipment item, or one of its fragments, in a two-tab panel with details and ways to
 * obtain it. The static FaceToggle picks the starting tab before OnOpen. UpdatePanel then reads
 * the current prop id from propData, resolves a fragment to the equipment it exchanges into, fills
 * the labels from a temporary EquipUnit and loads get-way entries asynchronously. Those entries
 * are kept in _itemList and _objList so that OnClose can release and destroy them.
 */
using System.Collections.Generic;
using UnityEngine;
using Ixlarel.Asset;
using ZMG;
using System;
using UI;

public class EquipChipInfoFaceMdt : MediatorBase<EquipChipinfoFaceView>
{
    PropUnit prop;
    private List<ItemBase> _itemList = new List<ItemBase>();
    private List<GameObject> _objList = new List<GameObject>();

    private int[] SuitId;
    JSCItemCfg propEquipCfg;
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.EquipChipInfoFace); } }
 
    public override int needPanelNum
    {
        get { return 4; }
    }
    //装备界面
    public enum EquipChipToggle
    {
        ChipInfo = 0,//碎片信息
        ChipGetWay,//获取
    }
    public static EquipChipToggle FaceToggle = EquipChipToggle.ChipInfo;
     
    public override void OnDestroy()
    {
        base.OnDestroy();
        ItemBase.ClearItemBase(_itemList);
        _objList.Clear();
    }

    public override void OnClose()
    {
        prop = null;
        ItemBase.ClearItemBase(_itemList);
        for (int i = 0; i < _objList.Count; i++)
        {
            UnityEngine.Object.Destroy(_objList[i]);
        }
        _objList.Clear();

    }
    public override void OnOpen()
    {
        UIPanel uip = view.mTransform.GetComponent<UIPanel>();
        // Sub-panel depths are relative to the root panel: get-way +1, info +2 and frame +3, so
        // the frame draws over both.
        view.Panel_info_pn.depth = uip.depth + 2;
        view.Panel_bjkuang_pn.depth = uip.depth + 3;
        view.Panel_GetWay_pn.depth = uip.depth + 1;

        if (FaceToggle == EquipChipToggle.ChipInfo)
        {
            ToggleChip(null);
        }
        else if (FaceToggle == EquipChipToggle.ChipGetWay)
        {
            ToggleGetWay(null);
        }
        //打开界面时，更新界面
        UpdatePanel();
    }
    public override void OnInit()
    {    
        UIEventListener.Get(view.Button_close_btn.gameObject).onClick = delegate (GameObject go)
        {
            ALDAREX.FaceCenter.CloseEquipChipInfoFace();
        };

        UIEventListener.Get(view.Toggle_GetWay_tog.gameObject).onClick = ToggleGetWay;
        UIEventListener.Get(view.Toggle_ChipInfo_tog.gameObject).onClick = ToggleChip;
    }

    //获取途径
    private void ToggleGetWay(GameObject go)
    {
        view.Toggle_GetWay_tog.value = true;
        view.Obj_chipInfo_go.SetActive(false);
        view.Obj_GetWay_go.SetActive(true);
        Lableliang(view.Label_GetWay_txt);
        Lablehui(view.Label_ChipInfo_txt);
    }
    //装备详情
    private void ToggleChip(GameObject go)
    {
        view.Toggle_ChipInfo_tog.value = true;
        view.Obj_chipInfo_go.SetActive(true);
        view.Obj_GetWay_go.SetActive(false);
        Lableliang(view.Label_ChipInfo_txt);
        Lablehui(view.Label_GetWay_txt);

        // Returns the info scroll view to its start each time this tab is shown.
        view.Panel_info_pn.GetComponent<UIScrollView>().ResetPosition();
    }

    private void UpdatePanel()
    {
        //根据物品类型
        JSCItemCfg itemCfg = CfgMgr.Instance.GetItemCfg(ALDAREX.GameDataMgr.propData.curPropID);
        // Equipment shows its own config; a fragment is shown through its exchange target.
        prop = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)ALDAREX.GameDataMgr.propData.curPropID, 0);
        // Equipment hides the fragment bar and fills the title from its own name and quality.
        if (itemCfg.type == (int)PROP_TYPE.PT_EQUIP)
        {
            propEquipCfg = itemCfg;        
            view.Obj_ChipBar_go.SetActive(false);
            view.Label_name_txt.text = ALDAREX.GameDataMgr.propData.GetNameStr(propEquipCfg.name, propEquipCfg.quality);
        }
        else
        {
           
            // The fragment's exchangeID leads to the exchange config, whose itemID is the
            // equipment shown in the rest of the panel.
            JSCExchangeCfg exchangeCfg = CfgMgr.Instance.GetExchangeCfg(itemCfg.exchangeID);
            propEquipCfg = CfgMgr.Instance.GetItemCfg(exchangeCfg.itemID);

            view.Obj_ChipBar_go.SetActive(true);
            JSUtil.SetNameStr(view.Label_name_txt, prop);
            // The bar shows the owned count over the count needed for exchange: 3 of 10 gives a
            // fill of 0.3 and the text "3/10". The float cast keeps the division from truncating
            // to 0.
            view.Sprite_ChipBar_sp.fillAmount = (float)prop.num / exchangeCfg.needItemNum_1;
            view.Label_ChipNum_txt.text = string.Format("{0}/{1}", prop.num, exchangeCfg.needItemNum_1);
            // Also points the get-way data at this fragment, with the count given by
            // GetEquipComposeNeedChipNum.
            ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, prop.id, prop.GetEquipComposeNeedChipNum());
        }
        view.Ins_icon_inicon.SetIconType(() => { view.Ins_icon_inicon.EquipIcon.Initialize((uint)propEquipCfg.id); });
        // A new EquipUnit with only the id set is used to read the refine config, suit members and
        // attributes for display.
        EquipUnit equipUnit = new EquipUnit();
        equipUnit.id = (uint)propEquipCfg.id;
        JSCEquipRefine3Cfg equipRefineCfg = equipUnit.refineCfg;
        SuitId = equipUnit.SuitArr;
        view.Label_taozhuang_txt.text = ALDAREX.GameDataMgr.equipData.getSuitAttStrBySuitID(propEquipCfg.suit);//绘制界面                 
        view.Label_tz_tile_txt.text = ALDAREX.GameDataMgr.equipData.getSuitAttStrTileAndNo();//绘制界面  
        // Shows 1 over twice the player level, so level 30 gives "1/60".
        view.Label_strengLevel_txt.text =string.Format("{0}/{1}", 1, ALDAREX.GameDataMgr.playerData.Level * 2); 
        view.Label_refine_txt.text = string.Format("{0}", propEquipCfg.quality);

        string key = "";
        string value = "";       
        // Builds one line per attribute with no trailing break, and prefixes each value with a
        // plus sign.
        for (int i = 0; i < equipUnit.attStrengList.Count; i++)
        {
            key += string.Format("{0}{1}", equipUnit.attStrengList[i].key, i == equipUnit.attStrengList.Count - 1 ? "" : "\n");
            value += string.Format("+{0}{1}", equipUnit.attStrengList[i].value, i == equipUnit.attStrengList.Count - 1 ? "" : "\n");
        }

        view.Label_jichu01_value_txt.text = string.Format("{0}/{1}", 1, ALDAREX.GameDataMgr.playerData.Level * 2);
        view.Label_jichu02_key_txt.text = string.Format("{0}", key);
        view.Label_jichu02_value_txt.text = string.Format("{0}", value);

        List<EquipAtt> eList = ALDAREX.GameDataMgr.equipData.GetRefineAtt(equipUnit);   
        
        view.Label_refine01_key_txt.text = string.Format("{0}", JSUtil.FormatUIString(2016));
        // Uses integer division, so level 31 shows "1/15".
        view.Label_refine01_value_txt.text = string.Format("{0}/{1}", 1, ALDAREX.GameDataMgr.playerData.Level/2);
        // Reads the first two refine attributes, so GetRefineAtt must return at least two.
        view.Label_refine02_key_txt.text = string.Format("{0}", eList[0].key);
        view.Label_refine02_value_txt.text = string.Format("+{0}", eList[0].value);
        view.Label_refine03_key_txt.text = string.Format("{0}", eList[1].key);
        view.Label_refine03_value_txt.text = string.Format("+{0}", eList[1].value);
        //四件装备icon
        view.InsIcons[0].SetIconType(() => { view.InsIcons[0].EquipIcon.Initialize((uint)SuitId[0]); });//第一件装备icon
        view.InsIcons[1].SetIconType(() => { view.InsIcons[1].EquipIcon.Initialize((uint)SuitId[1]); });//第2件装备icon
        view.InsIcons[2].SetIconType(() => { view.InsIcons[2].EquipIcon.Initialize((uint)SuitId[2]); });//第3件装备icon
        view.InsIcons[3].SetIconType(() => { view.InsIcons[3].EquipIcon.Initialize((uint)SuitId[3]); });//第4件装备icon

        string[] strArr = ALDAREX.GameDataMgr.equipData.GetAwakenAtt(equipUnit);
        // The awaken block shows only when both the level text and the description are non-empty.
        if (string.IsNullOrEmpty(strArr[0]) || string.IsNullOrEmpty(strArr[1]))
        {
            view.Obj_Awaken_go.SetActive(false);
        }
        else
        {
            view.Obj_Awaken_go.SetActive(true);
            view.Label_AwakenLevel_txt.text = strArr[0];
            view.Label_Awaken_txt.text = strArr[1];
        }

        //实例化getway预设
        AssetMgr.LoadAssetAsync("UI/PropGetwayUI/GetwayItem.prefab", (Ixlarel.Asset.ABLoadOperation.AssetOperation ao) =>
        {
            // prop is null after OnClose, so a load that completes after closing adds nothing.
            if (prop == null)
            {
                return;
            }
            // Creates one GetwayItem per GetwayArr entry, parented under the grid, and repositions
            // the grid once after all are added.
            for (int i = 0; i < prop.GetwayArr.Length; i++)
            {
                GameObject instanceObj = GameObject_Instantiate.Instantiate((GameObject)ao.GetAsset());
				GameObject_Hierarchy.ChangeParent(instanceObj, view.GetWay_grd.gameObject, true);

                GetwayItem item = new GetwayItem();
                item.OnAwake(instanceObj);
                item.UpdateView(prop.GetwayArr[i]);
                _itemList.Add(item);
                _objList.Add(instanceObj);
            }
            view.GetWay_grd.repositionNow = true;
        });
    }

    //文字变亮
    private void Lableliang(UILabel label)
    {
        // The active tab label gets a white-to-gold gradient; Lablehui gives the inactive label a
        // darker brown gradient.
        label.gradientTop = Color.white;
        label.gradientBottom = new Color(226 / 255f, 189 / 255f, 131 / 255f);
    }
    //文字变灰
    private void Lablehui(UILabel label)
    {
        label.gradientTop = new Color(174 / 255f, 161 / 255f, 140 / 255f);
        label.gradientBottom = new Color(133 / 255f, 113 / 255f, 81 / 255f);
    }

}
