/*
 * Shows one required prop as an icon with an owned/required count. The count turns red and the add
 * marker shows when the player holds too few. A click on the background opens the prop getway face
 * for that prop.
 */
using UI;
using UnityEngine;

public class OfficeConsumeItem : ItemBase
{
    public Transform icon_go;

    public GameObject propAdd;

    public GameObject BackGround;

    private PropUnit propUnit;

    private InstanceIconItem consumIcon;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        icon_go = mTransform.Find("icon").transform;
        propAdd = mTransform.Find("PropAdd").gameObject;
        BackGround = mTransform.Find("BackGround").gameObject;

        consumIcon = new InstanceIconItem(icon_go.gameObject, IconType.Icon_goods);

        UIEventListener.Get(BackGround.gameObject).onClick = OnClickGotoBtn;
    }

    private void OnClickGotoBtn(GameObject go)
    {
        // Uses the propUnit saved by the last UpdateView call.
        ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, propUnit.id, 0);
        ALDAREX.FaceCenter.OpenPropGetwayFace();
    }

    public void UpdateView(PropUnit propUnit, bool IsActive)
    {
        // Active state is set before the null check, so a null prop can still hide or show the
        // item.
        mTransform.gameObject.SetActive(IsActive);

        this.propUnit = propUnit;

        if (propUnit == null)
            return;

        consumIcon.SetIconType(() =>
        {
            consumIcon.GoodsIcon.Initialize(propUnit.id);

            bool IsLock = ALDAREX.GameDataMgr.propData.GetPropUnitCount(propUnit.id) < propUnit.num;

            //判断道具数量是否足够 不够则显示红色
            consumIcon.GoodsIcon.SetColor(!IsLock);

            // With 3 owned and 5 required, IsLock is true and the text becomes "3/5" wrapped in
            // the red NGUI color tag [FF0000FF]…[-].
            string strGoodNum = EString.EFormat("{0}/{1}", JSUtil.NumToString_wan(ALDAREX.GameDataMgr.propData.GetPropUnitCount(propUnit.id), 1), JSUtil.NumToString_wan(propUnit.num, 1));

            strGoodNum = !IsLock ? "[FFFFFFFF]" + strGoodNum + "[-]" : "[FF0000FF]" + strGoodNum + "[-]";

            consumIcon.GoodsIcon.SetGoodNum(strGoodNum);
        });

        // Same shortfall test as IsLock, so the add marker shows exactly when the count is red.
        propAdd.SetActive(ALDAREX.GameDataMgr.propData.GetPropUnitCount(propUnit.id) < propUnit.num);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        icon_go = null;
        propAdd = null;
        BackGround = null;

        propUnit = null;

        // Expects OnAwake to have created consumIcon.
        consumIcon.Clear();
        consumIcon = null;
    }
}
