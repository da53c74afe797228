/*
 * Shows one consumable for the hero drum: an icon with an owned/needed count, white when enough is
 * owned and red otherwise. Clicking the background opens the item's get-way face. UpdateView
 * stores the PropUnit that the click handler later reads, so it must run before any click.
 */
using UnityEngine;
using UI;

public class HeroDrumConsumItem : ItemBase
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
        propAdd.SetActive(false);
        UIEventListener.Get(BackGround.gameObject).onClick = OnClickGotoBtn;
    }

    private void OnClickGotoBtn(GameObject go)
    {
        // Uses the PropUnit from the last UpdateView call, which must not be null here.
        ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, propUnit.id, 0u);
        ALDAREX.FaceCenter.OpenPropGetwayFace();
    }

    public void UpdateView(PropUnit propUnit, bool IsActive)
    {
        // A null unit still applies IsActive and replaces the stored unit, then skips the icon
        // refresh.
        mTransform.gameObject.SetActive(IsActive);
        this.propUnit = propUnit;
        if(propUnit == null)
        {
            return;
        }
        // The icon is filled inside a callback passed to SetIconType rather than directly.
        consumIcon.SetIconType(()=>
        {
            consumIcon.GoodsIcon.Initialize(propUnit.id);
            // Enough means the owned count is at least num. Example: owning 3 of 5 needed gives
            // isC false, SetColor(false) and a red count label.
            bool isC = ALDAREX.GameDataMgr.propData.GetPropUnitCount(propUnit.id) >= propUnit.num;
            consumIcon.GoodsIcon.SetColor(isC);
            string s = EString.EFormat("{0}/{1}", JSUtil.NumToString_wan(ALDAREX.GameDataMgr.propData.GetPropUnitCount(propUnit.id), 1), JSUtil.NumToString_wan(propUnit.num, 1));
            // The [RRGGBBAA]...[-] tags are NGUI color markup around the count text.
            s = isC ? "[FFFFFFFF]" + s + "[-]" : "[FF0000FF]" + s + "[-]";
            consumIcon.GoodsIcon.SetGoodNum(s);
        });
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        icon_go = null;
        propAdd = null;
        BackGround = null;
        propUnit = null;
        consumIcon.Clear();
        consumIcon = null;
    }
}
