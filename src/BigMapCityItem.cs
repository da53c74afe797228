/*
 * Pooled city marker on the cross-city big map. OnAwake parks it off-screen, hidden and free;
 * UpdateItem(unit) fills its sprites and labels from a BigMapCityUnit and claims it; HideItem
 * returns it to the pool. The public isFree flag tells the pool which items can be reused. A click
 * on the city sprite stores the bound unit as crossCityWarData.curCityUnit before opening the info
 * face. SetEffectScale keeps the fog smoke in step with the shared map scale.
 */
using UnityEngine;
using DRARIRO;

public class BigMapCityItem : UI.ItemBase
{

    /// <summary>
    /// True while the item is unbound and hidden. OnAwake and HideItem set it; UpdateItem clears
    /// it.
    /// </summary>
    public bool isFree = false;
    public const string PATH = "UI/CrossCityWarUI/BigMapCityItem.prefab";
    private UISprite City_sp;
    private UISprite InfoBg_sp;
    private UISprite CityBg_sp;
    private UILabel PlayerName_txt;
    private UILabel GuildName_txt;
    private UILabel CityName_txt;
    public ParticleSystem smoke_ps;

    private BigMapCityUnit unit;
    /// <summary>
    /// Scale last applied to smoke_ps. It starts at 0, so the first fogged update always applies
    /// the map scale, and later updates only rewrite it when the scale changes.
    /// </summary>
    private float curScale;
    private float startSpeed;
    private float startSize;
    private float startRotation;
    
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        City_sp = mTransform.Find("City_sp").GetComponent<UISprite>();
        InfoBg_sp = mTransform.Find("InfoBg_sp").GetComponent<UISprite>();
        CityBg_sp = mTransform.Find("CityName_txt/CityBg_sp").GetComponent<UISprite>();
        PlayerName_txt = mTransform.Find("InfoBg_sp/PlayerName_txt").GetComponent<UILabel>();
        GuildName_txt = mTransform.Find("InfoBg_sp/GuildName_txt").GetComponent<UILabel>();
        CityName_txt = mTransform.Find("CityName_txt").GetComponent<UILabel>();
        smoke_ps = mTransform.Find("UI_kuacheng_wuyun/UI_kuacheng_wuyun/smoke_ps").GetComponent<ParticleSystem>();

        UIEventListener.Get(City_sp.gameObject).onClick = OnCityClick;
     
        // Parks the item far outside the visible map area until a unit is bound.
        mTransform.localPosition = new Vector3(-10000, 10000, 0);
        mTransform.gameObject.SetActive(false);
        isFree = true;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        City_sp = null;
        InfoBg_sp = null;
        PlayerName_txt = null;
        GuildName_txt = null;
        CityName_txt = null;
        CityBg_sp = null;
        smoke_ps = null;
    }

    public void OnCityClick(GameObject go)
    {
        // The unit is handed over through shared data, so it must be written before the face
        // opens.
        ALDAREX.GameDataMgr.crossCityWarData.curCityUnit = unit;
        ALDAREX.FaceCenter.OpenCrossCityWarInfoFace();
    }
    

    public void UpdateItem(BigMapCityUnit unit)
    {
        this.unit = unit;
        UpdateItem();
    }

    /// <summary>
    /// Refreshes from the stored unit. A null unit, either never bound or cleared by HideItem,
    /// leaves the item untouched.
    /// </summary>
    public void UpdateItem()
    {
        if (unit == null)
        {
            return;
        }

        City_sp.spriteName = unit.cfg.iconname;
        City_sp.MakePixelPerfect();
        CityBg_sp.spriteName = EString.EReplace(unit.cfg.iconname, "c", "bj_chengchibg");
        CityName_txt.text = unit.cityName;
        mTransform.gameObject.SetActive(true);
        isFree = false;
        // Owner info appears only when roleID is positive. A city with roleID 0 hides the whole
        // info panel.
        if (unit.roleID > 0)
        {
            InfoBg_sp.gameObject.SetActive(true);
            // The name gets the colour tag only when the city's unionID is positive and equals the
            // player's UnionID, so both being 0 does not count as a match.
            if (unit.unionID > 0 && unit.unionID == ALDAREX.GameDataMgr.playerData.UnionID)
            {
                PlayerName_txt.text = string.Format("[00ff00]{0}[-]", unit.roleName);
            }
            else
            {
                PlayerName_txt.text = unit.roleName;
                
            }
            if (unit.unionID > 0)
            {
                GuildName_txt.text = string.Format("[ffff00]{0}[-]",unit.unionName);
            }
            else
            {
                // With no union, a localized string stands in for the guild name, inside the same
                // colour tag.
                GuildName_txt.text = string.Format("[ffff00]{0}[-]",JSUtil.FormatUIString(40955));
            }
        }
        else
        {
            InfoBg_sp.gameObject.SetActive(false);
        }

        // Position is set after the labels. The smoke is then refreshed so its scale matches the
        // current map zoom.
        mTransform.localPosition = unit.GetPosition();
        SetEffectScale();
    }

    public void HideItem()
    {
        mTransform.gameObject.SetActive(false);
        isFree = true;
        // The labels are blanked and the unit is dropped, so a later parameterless UpdateItem
        // returns early until a new unit is bound.
        PlayerName_txt.text = "";
        GuildName_txt.text = "";
        unit = null;
    }

    public void SetEffectScale()
    {
        if (unit == null)
        {
            smoke_ps.gameObject.SetActive(false);
            return;
        }
        // Smoke shows only when fog equals 1. For example, fog 0 hides the smoke and skips the
        // rescale below.
        smoke_ps.gameObject.SetActive(unit.fog == 1);
        // Applies a uniform rescale. For example, if realScaleFloat changes from 1 to 0.5, the
        // smoke's localScale becomes (0.5, 0.5, 0.5).
        if (unit.fog == 1 && ALDAREX.GameDataMgr.crossCityWarData.realScaleFloat != curScale)
        {
            curScale = ALDAREX.GameDataMgr.crossCityWarData.realScaleFloat;
            smoke_ps.transform.localScale = new Vector3(curScale,curScale,curScale);
        }
    }
}
