/*
 * Shows one loyalty soul entry in the recovery selection list and lets the player pick it for
 * rebirth. OnAwake binds the icon, name label, info label and select button from named children of
 * the prefab. Init stores the ID, looks up the matching unit and fills the icon, name and info
 * text from it. Clicking the button writes the stored ID into the shared recovery data as the
 * current rebirth choice and closes the selection face, so Init must run before a click can record
 * anything.
 */
using UnityEngine;
using System.Collections.Generic; // 使用泛型
using UI;

public class LoyaltySoulReBornItem : ItemBase
{
    public const string NAME = "UI/RecoveryUI/LoyaltySoulReBornItem.prefab";

    /// <summary>
    /// 神器的ID
    /// </summary>
    string ID;

    InstanceIconItem InsIcon;
    UILabel LabName;
    UILabel Lable_Info;
    UIButton Button_Select;

    LoyaltySoulUnit unit;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        InsIcon = new InstanceIconItem(mTransform.Find("Icon"), IconType.Icon_hallows);
        LabName = mTransform.Find("Label_Name").GetComponent<UILabel>();
        Lable_Info = mTransform.Find("Label_Info").GetComponent<UILabel>();
        Button_Select = mTransform.Find("Button_Select").GetComponent<UIButton>();

        RegisterBtnEvent();
    }

    public override void OnDestroy()
    {
        // Destroys the item's own view object first; base cleanup follows, and then the cached
        // widget references are released.
        GameObject.Destroy(this.mTransform.gameObject);

        base.OnDestroy();

        InsIcon.Clear();
        InsIcon = null;
        LabName = null;
        unit = null;
        Lable_Info = null;
        Button_Select = null;
    }

    /// <summary>
    /// 绑定事件
    /// </summary>
    void RegisterBtnEvent()
    {
        UIEventListener.Get(Button_Select.gameObject).onClick = OnCheck;
    }

    /// <summary>
    /// 点击选择
    /// </summary>
    /// <param name="go"></param>
    void OnCheck(GameObject go)
    {
        //请求选择的宝物
        ALDAREX.GameDataMgr.recoveryData.CurSelectLoyaltyReBornID = ID;
        //关闭选择界面
        ALDAREX.FaceCenter.CloseRecoverySelectFace();
    }

    /// <summary>
    /// 设置信息
    /// </summary>
    /// <param name="id"></param>
    public void Init(string id)
    {
        ID = id;
        //从宝物的管理类中找到对应的ID匹配的宝物单元
        unit = ALDAREX.GameDataMgr.loyaltySoulData.GetLoyaltySoulUnit(ID);

        // The icon setup is passed as a callback to SetIconType and reads the unit field when it
        // runs, so unit has to be assigned first, as it is just above.
        InsIcon.SetIconType(() =>
        {
            InsIcon.HallowsIcon.Initialize(unit);
        });
        


        //设置名字  
        JSUtil.SetNameStr(LabName, unit.loyaltySoulName, unit.quatily);


        // 刷新显示战力提升的数值
        Lable_Info.text = unit.GetStrengthAttitudeStr();
    }
}
