/*
 * One row of the envelope-record list, built from the prefab at NAME and filled from a RobInfo by
 * setPanel. OnAwake finds the child widgets by path. OnDestroy destroys the row's own GameObject
 * before dropping its references, so tearing down the wrapper also removes the row from the scene.
 */
using System;
using UI;
using UnityEngine;

public class XiTongQiangHongBaoItem : ItemBase
{
    public const string NAME = "UI/QiangHongBaoUI/XiTongQiangHongBaoItem.prefab";

    [SerializeField]
    public UILabel name_txt;

    [SerializeField]
    public GameObject huoBi1_go;

    [SerializeField]
    public UISprite huoBi1_sp;

    [SerializeField]
    public UILabel huoBi1_txt;

    [SerializeField]
    public GameObject huoBi2_go;

    [SerializeField]
    public UISprite huoBi2_sp;

    [SerializeField]
    public UILabel huoBi2_txt;

    public int Lv;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        name_txt = mTransform.Find("name_txt").GetComponent<UILabel>();
        huoBi1_go = mTransform.Find("huoBi1_go").gameObject;
        huoBi1_sp = mTransform.Find("huoBi1_go/huoBi1_sp").GetComponent<UISprite>();
        huoBi1_txt = mTransform.Find("huoBi1_go/huoBi1_txt").GetComponent<UILabel>();
        huoBi2_go = mTransform.Find("huoBi2_go").gameObject;
        huoBi2_sp = mTransform.Find("huoBi2_go/huoBi2_sp").GetComponent<UISprite>();
        huoBi2_txt = mTransform.Find("huoBi2_go/huoBi2_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        UnityEngine.Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        name_txt = null;
        huoBi1_go = null;
        huoBi1_sp = null;
        huoBi1_txt = null;
        huoBi2_go = null;
        huoBi2_sp = null;
        huoBi2_txt = null;
    }

    /// <summary>
    /// Shows the receiver's name, formats the amount with string 50024, and takes the icon from the
    /// largeIcon of the item config for itemID. Only the first currency slot is written here.
    /// </summary>
    public void setPanel(RobInfo _hongBaoItem)
    {
        RobInfo hongBaoItem = _hongBaoItem;
        name_txt.text = hongBaoItem.roleName;
        huoBi1_txt.text = JSUtil.FormatUIString(50024, hongBaoItem.itemNum);
        huoBi1_sp.spriteName = CfgMgr.Instance.GetItemCfg((int)hongBaoItem.itemID).largeIcon;
    }
}
