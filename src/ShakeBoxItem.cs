/*
 * Drives one clickable box in the shake panel. UpdateView stores the box colour and maps it to a
 * sprite name. That name is used both as the shown sprite and as the button's normal sprite. A
 * click sends the stored colour, cast to uint, in the reward request.
 */
using UnityEngine;
/// <summary>
/// 摇摇乐 宝箱
/// </summary>
public class ShakeBoxItem : UI.ItemBase
{
    EShakeBoxCorlor boxColor;

    UISprite spriteBox;

    //override
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        UIEventListener.Get(mTransform.gameObject).onClick = OnClickOpenBoxBtn;
        spriteBox = mTransform.GetComponent<UISprite>();
    }

    public void UpdateView(EShakeBoxCorlor cor)
    {
        boxColor = cor;
        spriteBox.spriteName = ChangeColorToSpriteName(boxColor);
        // The button's normal sprite is also set, so the button does not switch back to an old
        // sprite when it returns to its normal state.
        mTransform.GetComponent<UIButton>().normalSprite = ChangeColorToSpriteName(boxColor);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        spriteBox = null;
    }

    /// <summary>
    /// A colour with no case logs a message and yields an empty sprite name.
    /// </summary>
    string ChangeColorToSpriteName(EShakeBoxCorlor cor)
    {
        string spriteName = "";
        switch (cor)
        {
            case EShakeBoxCorlor.red:
                spriteName = "baoxiang01";
                break;
            case EShakeBoxCorlor.blue:
                spriteName = "baoxiang05";
                break;
            case EShakeBoxCorlor.green:
                spriteName = "baoxiang03";
                break;
            case EShakeBoxCorlor.purple:
                spriteName = "baoxiang02";
                break;
            case EShakeBoxCorlor.pink:
                spriteName = "baoxiang06";
                break;
            case EShakeBoxCorlor.yellow:
                spriteName = "baoxiang04";
                break;
            default:
                EDebug.Log(EString.EFormat("没有对应值[{0}]的宝箱颜色图片", cor));
                break;
        }
        return spriteName;
    }

    void OnClickOpenBoxBtn(GameObject go)
    {
        // The enum value itself, as uint, identifies the box in the request.
        MsgShake.Instance.ReqReceiveRewards((uint)boxColor);

    }
}
