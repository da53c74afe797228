/*
 * Displays one star tier with a goods icon and three values, all taken from an untyped params
 * array in SetData.
 */
using UnityEngine;
using SharpKit.JavaScript;
using UI;

public class DekaronItem : ItemBase
{
    UISprite WinCount;
    InstanceIconItem Icon;
    UILabel expLable;
    UILabel goldLable;
    UILabel shengWangLable;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        WinCount = mTransform.Find("WinIcon/num").GetComponent<UISprite>();
        Icon = new InstanceIconItem(mTransform.Find("Icons/Icon1"), IconType.Icon_goods);
        expLable = mTransform.Find("exp/value").GetComponent<UILabel>();
        goldLable = mTransform.Find("Gold/value").GetComponent<UILabel>();
        shengWangLable = mTransform.Find("ShengWang/value").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        WinCount = null;
        Icon.OnDestroy();
        Icon = null;
        expLable = null;
        goldLable = null;
        shengWangLable = null;
    }

    public void SetData(params object[] datas)
    {
        // Unboxing casts need exact types: datas[0] must be a boxed int and datas[1] a boxed uint,
        // or an InvalidCastException is thrown. datas[2] to datas[4] may be any object, since only
        // ToString is used.
        int star = (int)datas[0];
        string starSpriteName = string.Empty;
        // Stars 1 to 5 each pick a sprite; any other value leaves the sprite name empty.
        switch (star)
        {
            case 1:
                starSpriteName = "txtyi";
                break;
            case 2:
                starSpriteName = "txtwe";
                break;
            case 3:
                starSpriteName = "txtsan";
                break;
            case 4:
                starSpriteName = "txtsi";
                break;
            case 5:
                starSpriteName = "txtwu";
                break;
        }
        WinCount.spriteName = starSpriteName;
        Icon.SetIconType(()=>
        {
            // Unboxes datas[1] when the callback runs, reading from the array the lambda captured.
            Icon.GoodsIcon.Initialize((uint)datas[1]);
        });
        expLable.text = datas[2].ToString();
        goldLable.text = datas[3].ToString();
        shengWangLable.text = datas[4].ToString();
    }
}
