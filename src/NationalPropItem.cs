/*
 * Renders one prize entry in the activity prop grid. OnAwake finds the child widgets, hides the
 * ring and the flowing sprite, and builds a goods icon. SetPropItemView then fills the entry, or
 * hides the whole item for null. The mediator also writes liuguang_sp.spriteName on each effect
 * frame, and this sprite is shown only for First-type entries that still have count left.
 */
using UnityEngine;
using UI;

public class NationalPropItem : ItemBase
{
    public UISprite liuguang_sp;
    public GameObject UIIcon_go;
    public UILabel Num_txt;
    public GameObject iconQuan_go;

    public InstanceIconItem goodsIcon = null;

    Vector3 normaTxtPos;
    Vector3 changeTxtPos;

    public int index = 0;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        UIIcon_go = mTransform.Find("UIIcon_go").gameObject;
        Num_txt = mTransform.transform.Find("Num_txt").GetComponent<UILabel>();
        liuguang_sp = mTransform.transform.Find("liuguang_sp").GetComponent<UISprite>();
        iconQuan_go = mTransform.transform.Find("iconQuan_go").gameObject;

        iconQuan_go.SetActive(false);
        liuguang_sp.gameObject.SetActive(false);
        mTransform.gameObject.SetActive(true);
        goodsIcon = new InstanceIconItem(UIIcon_go, IconType.Icon_goods);

        normaTxtPos = Num_txt.transform.localPosition;
        // A second position 6 units lower on y is stored next to the label's starting position.
        changeTxtPos = normaTxtPos - new Vector3(0, 6, 0);
    }
    float NormalScale = 1.0f;
    float BigScale = 1.1f;

    Color huiColor = new Color(173f / 255, 173f / 255, 173f / 255);
    Color normalTop = new Color(248f / 255, 237f / 255, 167f / 255);
    Color normalBottom = new Color(255f / 255, 195f / 255, 0f / 255);

    Color greenTop = new Color(117f / 255, 255f / 255, 4f / 255);
    Color greenBottom = new Color(117f / 255, 255f / 255, 4f / 255);
    public void SetPropItemView(NationalProp unit)
    {
        if (unit == null)
        {
            mTransform.gameObject.SetActive(false);
            return;
        }
        mTransform.gameObject.SetActive(true);

        // First-type entries are drawn at 1.1 scale and all other entries at 1.0.
        mTransform.localScale = Vector3.one * (unit.type == NationalType.First ? BigScale : NormalScale);
        Num_txt.text = JSUtil.FormatUIString(916, unit.leftCount, unit.maxTimes);
        
        iconQuan_go.SetActive(unit.isShowUIEff());
        // The icon setup is handed to SetIconType as a callback that captures unit; LockIcon gets
        // true while leftCount is above 0.
        goodsIcon.SetIconType(() =>
        {
            goodsIcon.GoodsIcon.Initialize(unit.showProp.id);
            goodsIcon.GoodsIcon.SetGoodNum(unit.showProp.num);
            goodsIcon.GoodsIcon.SetTipsFace(true);
            goodsIcon.GoodsIcon.LockIcon(unit.leftCount > 0 ? true : false);
        });

        // Sets the label gradient: grey when none is left, the normal pair when the count still
        // equals maxTimes, and green otherwise. For example, 0/5 is grey, 5/5 is normal and 3/5 is
        // green. The zero check comes first, so 0/0 is grey.
        if (unit.leftCount == 0)
        {
            Num_txt.gradientTop = huiColor;
            Num_txt.gradientBottom = huiColor;
        }
        else if (unit.leftCount == unit.maxTimes)
        {
            Num_txt.gradientTop = normalTop;
            Num_txt.gradientBottom = normalBottom;
        }
        else
        {
            Num_txt.gradientTop = greenTop;
            Num_txt.gradientBottom = greenBottom;
        }

        liuguang_sp.gameObject.SetActive(unit.type == NationalType.First && unit.leftCount > 0);
        // The ring sprite is tinted white while count remains and black once it is used up; its
        // visibility comes from isShowUIEff above.
        iconQuan_go.GetComponent<UISprite>().color = unit.leftCount > 0 ? Color.white : Color.black;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

}
