/*
 * Shows one reward icon in a sweep result row by wrapping a goods icon. Init decides whether the
 * icon gets a double marker. The flag is dropped for the holiday drop item, the new holiday pack
 * drop item and handbook items. A doubled icon shows half the count, e.g. num 10 is shown as 5
 * with the marker. IconWidth returns 120 whatever flag it is given.
 */
using UI;
using UnityEngine;

public class Sce_sweep_reward : UI.ItemBase
{
    public const string PATH = "UI/SceneUI/sweepReward.prefab";
    InstanceIconItem _icon;
    uint _id;
    uint _num;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        _icon = new InstanceIconItem( mTransform.Find("sweepReward"), IconType.Icon_goods);
    }

    public override void OnDestroy()
    {
        Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        _icon.OnDestroy();
        _icon = null;
    }

    public void Init(uint id,uint num,bool isDouble)
    {
        _id = id;
        _num = num;
        isDouble = isDouble && id != ALDAREX.GameDataMgr.activityData.GetHolidayActivityDropProp() && id != ALDAREX.GameDataMgr.newHolidayPackData.DropitemID && !ALDAREX.GameDataMgr.handBookData.IsHandBookUnit((int)id);
        if (_icon != null) _icon.SetIconType(() =>
        {
            _icon.GoodsIcon.Initialize(_id);
            _icon.GoodsIcon.SetGoodNum(isDouble ? _num / 2 : _num);
            _icon.GoodsIcon.SetDoubleActive(isDouble);
        });
    }

    public static int IconWidth(bool isDouble)
    {
        return 120;
    }
}
