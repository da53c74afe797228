/*
 * A clickable slot that shows one material prop with its owned count. Init either hides the slot
 * for id 0 or stores the id, reads the prop unit from the config-backed prop data, and configures
 * the icon in a callback. A click passes the stored ID to the get-way data and opens the get-way
 * face. OnDestroy clears the icon and drops the references.
 */
using UI;
using UnityEngine;

public class GodEquipStrengItem : ItemBase
{
    /// <summary>
    /// Set by Init and read by the click handler, so a click before any Init sends 0.
    /// </summary>
    public uint ID;
    public PropUnit propUnit;

    private InstanceIconItem _ins_icon;

    private GameObject PropAdd;


    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);

        // The icon wrapper is built on this item's own transform, so the whole item is the icon.
        _ins_icon = new InstanceIconItem(mTransform, IconType.Icon_goods);

        UIEventListener.Get(mTransform.gameObject).onClick = OnClickGotoBtn;

        PropAdd = mTransform.Find("PropAdd").gameObject;

    }


    public override void OnDestroy()
    {
        base.OnDestroy();

        propUnit = null;

        _ins_icon.Clear();
        _ins_icon = null;

        PropAdd = null;
    }

    private void OnClickGotoBtn(GameObject go)
    {
        ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, ID);
        ALDAREX.FaceCenter.OpenPropGetwayFace();
    }

    /// <summary>
    /// id 0 hides the slot; any positive id shows it and rebinds ID and propUnit.
    /// </summary>
    public void Init(uint id, int needNum)
    {
        if (id > 0)
        {
            mTransform.gameObject.SetActive(true);
            ID = id;
            propUnit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(ID);
            // The add marker is reset to hidden before the icon callback decides whether to show
            // it again.
            PropAdd.SetActive(false);
            // Reconfiguring is skipped only while an existing icon is still loading.
            if (_ins_icon.GoodsIcon == null || !_ins_icon.IsIconLoading)
            {
                _ins_icon.SetIconType(() =>
                {
                    _ins_icon.GoodsIcon.Initialize(ID);
                    // With needNum -1 SetGoodNum gets no argument, with 0 it gets "∞", and
                    // otherwise it gets "owned/need". For example, 3 owned of 5 shows "3/5".
                    if (needNum == -1)
                    {
                        _ins_icon.GoodsIcon.SetGoodNum();
                    }
                    else if(needNum==0)
                    {
                        _ins_icon.GoodsIcon.SetGoodNum("∞");
                    }
                    else
                    {
                        _ins_icon.GoodsIcon.SetGoodNum(EString.EFormat("{0}/{1}", propUnit.num, needNum));
                    }
                    
                    // With none owned the icon switches to SetGradColor and the add marker
                    // appears.
                    if (propUnit.num > 0)
                    {
                        _ins_icon.GoodsIcon.SetNormalColor();

                    }
                    else
                    {
                        _ins_icon.GoodsIcon.SetGradColor();
                        PropAdd.SetActive(true);

                    }
                });
            }


        }
        else
        {
            mTransform.gameObject.SetActive(false);
        }
    }
}
