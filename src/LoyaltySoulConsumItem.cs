/*
 * Shows one cost slot in one of two modes. UpdateView shows an item cost: the owned count against
 * the required num. LoyaltySoulUpdataView shows a soul cost: the size of the current any-type or
 * same-type selection list in loyaltySoulData against needNum. In both modes the count text is
 * white when enough and red when short, and the add marker appears when short. A background click
 * acts on whichever state was last stored: an item opens the prop getway face, and a soul type
 * sets curLoyaltyConsumType and opens the soul select face.
 */
using UnityEngine;
using UI;

public class LoyaltySoulConsumItem : ItemBase 
{    
    #region   【变量定义】
    public Transform icon_go;
    public GameObject propAdd;
    public GameObject BackGround;
    public UILabel propNum;
    public UILabel consumName;
    PropUnit propUnit;
    uint loyaltySoulTypeID;
    InstanceIconItem consumIcon;
    bool isAnyLoyaltySoul = false;
    #endregion

    #region   【函数接口】
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        icon_go = mTransform.Find("icon").transform;
        propAdd = mTransform.Find("PropAdd").gameObject;
        BackGround = mTransform.Find("BackGround").gameObject;
        propNum = mTransform.Find("propNum").GetComponent<UILabel>();
        consumName = mTransform.Find("consumName").GetComponent<UILabel>();
        isAnyLoyaltySoul = false;
        consumIcon = new InstanceIconItem(icon_go.gameObject, IconType.Icon_goods);
        UIEventListener.Get(BackGround.gameObject).onClick = OnClickGotoBtn;
    }
    void OnClickGotoBtn(GameObject go)
    {
        // propUnit is checked first, and LoyaltySoulUpdataView never clears it, so a slot that has
        // held an item keeps taking this branch until UpdateView is called with null.
        if (propUnit != null)
        {
            ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, propUnit.id);
            ALDAREX.FaceCenter.OpenPropGetwayFace();
        }
        else if (loyaltySoulTypeID != 0)
        {
            if (isAnyLoyaltySoul)
            {
                // The select face reads this value in OnOpen to choose which candidate list to
                // build and which selection list to fill.
                ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltyConsumType = LoyaltySoulInfoFaceMdt.LoyaltyConsumType.AnyType;
            }
            else
            {
                ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltyConsumType = LoyaltySoulInfoFaceMdt.LoyaltyConsumType.SelfType;
            }

            ALDAREX.FaceCenter.OpenLoyaltySoulSelectFace();
        }
    }
    public void UpdateView(PropUnit propUnit, bool IsActive)
    {
        // Activation is applied before the null return, so a null unit still shows or hides the
        // slot while its icon and labels keep their earlier content.
        mTransform.gameObject.SetActive(IsActive);
        this.propUnit = propUnit;
        if (propUnit == null)
        {
            return;
        }
        // For example, owning 3 with num 5 makes isAllow false. The text becomes a red "3/5", and
        // propAdd is shown.
        bool isAllow = ALDAREX.GameDataMgr.propData.GetPropUnitCount(propUnit.id) >= propUnit.num;
        consumIcon.SetIconType(() => {
            consumIcon.GoodsIcon.Initialize(propUnit.id);
            consumIcon.GoodsIcon.SetColor(isAllow);
        }
        );
        string numstr = EString.EFormat("{0}/{1}", JSUtil.NumToString_wan(ALDAREX.GameDataMgr.propData.GetPropUnitCount(propUnit.id), 1), JSUtil.NumToString_wan(propUnit.num, 1));

        // NGUI color tags wrap the text: "[FFFFFFFF]" is opaque white, "[FF0000FF]" opaque red,
        // and "[-]" ends the color.
        numstr = isAllow ? "[FFFFFFFF]" + numstr + "[-]" : "[FF0000FF]" + numstr + "[-]";
        propNum.text = numstr;
        consumName.text = CfgMgr.Instance.GetItemCfg((int)propUnit.id).name;
        propAdd.SetActive(ALDAREX.GameDataMgr.propData.GetPropUnitCount(propUnit.id) < propUnit.num);
    }
    public void LoyaltySoulUpdataView(uint loyaltySoulTypeID, int needNum, bool IsActive, bool isAnyLoyaltySoul = false)
    {
        mTransform.gameObject.SetActive(IsActive);
        this.loyaltySoulTypeID = loyaltySoulTypeID;
        this.isAnyLoyaltySoul = isAnyLoyaltySoul;
        // The type id and mode are stored before this return. With a zero id and no propUnit, a
        // click does nothing.
        if (loyaltySoulTypeID == 0)
        {
            return;
        }
        if (isAnyLoyaltySoul)
        {
            AnyLoyaltySoulUpdate(needNum);
        }
        else
        {
            SameLoyaltySoulUpdate(needNum);
        }
    }
    void AnyLoyaltySoulUpdate(int needNum)
    {
        // This counts the shared selection list that the select face fills or clears. For example,
        // with 2 selected and needNum 3 the icon is greyed, the text is a red "2/3" and propAdd is
        // shown.
        int curNum = ALDAREX.GameDataMgr.loyaltySoulData.curSelectLoyaltyList.Count;
        bool IsOK = curNum >= needNum;
        consumIcon.SetIconType(() => {
            consumIcon.GoodsIcon.InitializeLoyaltySoul(loyaltySoulTypeID);
            // This replaces the icon that InitializeLoyaltySoul set with one fixed sprite, so
            // every any-type slot looks the same whatever loyaltySoulTypeID is.
            consumIcon.GoodsIcon.SetIcon("daojutubiao_renyizhonghun");
            if (IsOK)
            {
                // A soul's icon has no item row, so it takes no flowing-light frame.
                consumIcon.GoodsIcon.SetNormalColor(false);
            }
            else
            {
                consumIcon.GoodsIcon.SetGradColor();
            }
        }
        );
        string numstr = EString.EFormat("{0}/{1}", JSUtil.NumToString_wan((uint)curNum, 1), JSUtil.NumToString_wan((uint)needNum, 1));
        numstr = IsOK ? "[FFFFFFFF]" + numstr + "[-]" : "[FF0000FF]" + numstr + "[-]";
        propNum.text = numstr;
        consumName.text = JSUtil.FormatUIString(400328);
        propAdd.SetActive(curNum < needNum);
    }
    void SameLoyaltySoulUpdate(int needNum)
    {
        // The same-type mode counts the separate curSelectSameLoyaltyList and keeps the soul's own
        // icon.
        int curNum = ALDAREX.GameDataMgr.loyaltySoulData.curSelectSameLoyaltyList.Count;
        bool isAllow = curNum >= needNum;
        consumIcon.SetIconType(() => {
            consumIcon.GoodsIcon.InitializeLoyaltySoul(loyaltySoulTypeID, false, true);
            if (isAllow)
            {
                consumIcon.GoodsIcon.SetNormalColor(false);
            }
            else
            {
                consumIcon.GoodsIcon.SetGradColor();
            }
        }
        );
        string numstr = EString.EFormat("{0}/{1}", JSUtil.NumToString_wan((uint)curNum, 1), JSUtil.NumToString_wan((uint)needNum, 1));
        numstr = isAllow ? "[FFFFFFFF]" + numstr + "[-]" : "[FF0000FF]" + numstr + "[-]";
        propNum.text = numstr;
        consumName.text = JSUtil.FormatUIString(400327);
        propAdd.SetActive(curNum < needNum);
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        icon_go = null;
        propAdd = null;
        BackGround = null;
        propUnit = null;
        // consumIcon is cleared after the base teardown and before its reference is dropped.
        consumIcon.Clear();
        consumIcon = null;
        loyaltySoulTypeID = 0;
        propNum = null;
        consumName = null;
    }
    #endregion
}
