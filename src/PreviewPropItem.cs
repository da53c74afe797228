/*
 * Shows one prop in the recovery preview as a goods icon with a formatted count. OnAwake binds the
 * icon and the Num label. Init stores the prop id, sets up the icon with tips enabled and writes
 * the amount through JSUtil.NumToString.
 */
using UnityEngine;
using System.Collections.Generic; // 使用泛型
using UI;

public class PreviewPropItem : ItemBase
{
    public const string NAME = "UI/RecoveryUI/PreviewPropItem.prefab";
    InstanceIconItem icon;
    UILabel Num;

    public uint ID;
    public override void OnAwake (GameObject viewGO)
    {
        base.OnAwake (viewGO);
        // mTransform is assigned from viewGO again here, after base.OnAwake.
        mTransform = viewGO.transform;
        icon = new InstanceIconItem (mTransform.Find ("icon"), IconType.Icon_goods);
        Num = mTransform.Find("Num").GetComponent<UILabel>();
    }
    
    public override void OnDestroy ()
    {
        GameObject.Destroy (this.mTransform.gameObject);

        base.OnDestroy ();
        icon.Clear();
        icon = null;
        Num = null;
    }

    public void Init(PropUnit unit)
    {
        ID = unit.id;
        icon.SetIconType(() =>
        {
            // The callback reads the ID field when it runs, so ID is taken from the unit before
            // SetIconType.
            icon.GoodsIcon.Initialize(ID);
            icon.GoodsIcon.SetTipsFace(true);
        });
        Num.text = EString.EFormat("{0}", JSUtil.NumToString(unit.num, 2));
    }
}
