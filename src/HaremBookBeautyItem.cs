/*
 * A beauty card in the harem book view. UpdataBeautyItem draws a unit; when that unit is the one
 * held as haremData.beautyUnit, it turns on the toggle and the looping particle, and, if the unit
 * is owned, the cultivate and book-cover buttons. The book-cover click checks the shared harem
 * state and sends a request to place the beauty in the selected title. The cultivate click makes
 * this unit the selection and opens the beauty info face. Handlers read the haremData instance
 * cached in OnAwake.
 */
using UnityEngine;
using UI;
using ZMG;

public class HaremBookBeautyItem : ItemBase
{
    private BoxCollider thisBox;
    private UIToggle toggle;
    private UILabel Label_Title_txt;
    private UILabel Label_BeaName_txt;
    private UILabel Label_starLv_txt;
    private UILabel Label_Lv_txt;
    private UISprite Sprite_Quality_sp;
    private UISprite Sprite_beauty_sp;
    private UISprite thisSprite;
    private UISprite Sprite_label_sp;


    public UISprite Sprite_cultivate_sp;
    public UISprite Sprite_BookCover_sp;
    public GameObject ui_hougong_loop02_go;
    public ParticleSystem loop02_ps;

    public HaremBeautyAttUnit unit;

    private HaremData data;

    public const string NAME = "UI/HaremUI/HaremBookBeautyItem.prefab";
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        thisSprite = this.mTransform.GetComponent<UISprite>();
        thisBox = mTransform.GetComponent<BoxCollider>();
        toggle = mTransform.GetComponent<UIToggle>();
        Sprite_BookCover_sp = mTransform.Find("Sprite_BookCover_sp").GetComponent<UISprite>();
        Sprite_label_sp = mTransform.Find("Sprite_label_sp").GetComponent<UISprite>();
        Sprite_beauty_sp = mTransform.Find("Sprite_beauty_sp").GetComponent<UISprite>();
        Label_Title_txt = mTransform.Find("Label_Title_txt").GetComponent<UILabel>();
        Label_BeaName_txt = mTransform.Find("Sprite_beautyName/Label_BeaName_txt").GetComponent<UILabel>();
        Sprite_Quality_sp = mTransform.Find("Sprite_beautyName/Sprite_Quality_sp").GetComponent<UISprite>();
        Label_starLv_txt = mTransform.Find("Label_starLv_txt").GetComponent<UILabel>();
        Label_Lv_txt = mTransform.Find("Label_Lv_txt").GetComponent<UILabel>();
        Sprite_cultivate_sp = mTransform.Find("Sprite_cultivate_sp").GetComponent<UISprite>();
        ui_hougong_loop02_go = mTransform.Find("ui_hougong_loop02_go").gameObject;
        loop02_ps = mTransform.Find("ui_hougong_loop02_go/loop02_ps").GetComponent<ParticleSystem>();
        data = ALDAREX.GameDataMgr.haremData;
        UIEventListener.Get(Sprite_BookCover_sp.gameObject).onClick = OnClickBookCover;
        UIEventListener.Get(Sprite_cultivate_sp.gameObject).onClick = OnClickCultivate;
    }

    public void UpdataBeautyItem(HaremBeautyAttUnit unit)
    {
        this.unit = unit;
        Label_BeaName_txt.text = unit.BeautyName;
        Sprite_beauty_sp.color = unit.IsHave ? Color.white : Color.black;
        // A TitleId of 0 or less means no title and leaves the label empty.
        Label_Title_txt.text = unit.TitleId > 0 ? data.ReturnHaremTitleUnit(unit.TitleId).Name : "";
        Label_starLv_txt.text = JSUtil.FormatUIString(5442, unit.star);
        Label_Lv_txt.text = JSUtil.FormatUIString(400230, unit.Lv);
        // The same reference test used by the visibility checks below decides the toggle state.
        toggle.Set(unit == data.beautyUnit);
        data.SetGrade(Sprite_Quality_sp, null, unit.BeautyQuality);
        Sprite_cultivate_sp.gameObject.SetActive(unit == data.beautyUnit && unit.IsHave);
        // The book-cover button needs a selected title on top of the cultivate button's
        // conditions.
        Sprite_BookCover_sp.gameObject.SetActive((data.titleUnit != null) && (unit == data.beautyUnit) && unit.IsHave);
        Sprite_beauty_sp.spriteName = unit.beautyImageItem;
        ui_hougong_loop02_go.SetActive(unit == data.beautyUnit);
        // The particle is started or stopped to match the loop object's visibility set just above.
        if (unit == data.beautyUnit)
        {
            loop02_ps.Play();
        }
        else
        {
            loop02_ps.Stop();
        }
    }

    public void OnClickBookCover(GameObject go)
    {
        // Checks run in this order, and each shows its own error text and stops: no owned
        // beauties, no selected title, no selected beauty, then the title already occupied by this
        // card's beauty, matched on ItemId.
        if (data.ReturnIsHaveBeauty().Count <= 0)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_TIPS_ID, 0, JSUtil.FormatUIString(500205));
            return;
        }
        if (data.titleUnit == null)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_TIPS_ID, 0, JSUtil.FormatUIString(500175));
            return;
        }
        if (data.beautyUnit == null)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_TIPS_ID, 0, JSUtil.FormatUIString(500176));
            return;
        }
        if (data.titleUnit.OpenState == TitleOpenState.Occupied && data.titleUnit.beautyId == unit.ItemId)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_TIPS_ID, 0, JSUtil.FormatUIString(500185));
            return;
        }
        // The flag is set before the request goes out. The request sends the unit's Id, not the
        // ItemId checked above, together with the title Id.
        data.IsPlayEffect = true;
        MsgHarem.Instance.ReqBookCoverBeauty(unit.Id, (uint)data.titleUnit.Id);

    }
    public void OnClickCultivate(GameObject go)
    {
        // Stored first so the shared selection names this unit by the time the info face is
        // opened.
        data.beautyUnit = unit;
        ALDAREX.FaceCenter.OpenHaremBeautyInfoFace();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        unit = null;
        Sprite_BookCover_sp = null;
        Sprite_label_sp = null;
        Sprite_beauty_sp = null;
        Label_Title_txt = null;
        Label_BeaName_txt = null;
        Sprite_Quality_sp = null;
        Label_starLv_txt = null;
        Label_Lv_txt = null;
        Sprite_cultivate_sp = null;
        ui_hougong_loop02_go = null;
        loop02_ps = null;
    }
}
