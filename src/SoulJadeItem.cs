/*
 * Slot for one soul jade. It shows the jade's icon and its name with level, and when the jade is
 * lit, its glow sprite, glow background and light object. Init stores the unit and redraws
 * everything from it.
 */
using UI;
using UnityEngine;

public class SoulJadeItem : ItemBase
{
    public const string NAME = "UI/HallowsForgingUI/SoulJadeItem.prefab";

    [HideInInspector]
    public UISprite soulJade_sp;

    [HideInInspector]
    public UILabel soulJadeName_txt;

    /// <summary>
    /// Set only through Init, but readable by other code.
    /// </summary>
    public SoulJadeUnit SoulJadeUnit
    {
        get;
        private set;
    }

    public UISprite Lighting_sp;

    public UISprite LightingBackGround_sp;

    public GameObject ui_light_go;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        soulJade_sp = mTransform.Find("bg/soulJade_sp").GetComponent<UISprite>();
        soulJadeName_txt = mTransform.Find("bg/soulJadeName/soulJadeName_txt").GetComponent<UILabel>();
        Lighting_sp = mTransform.Find("bg/Lighting_sp").GetComponent<UISprite>();
        LightingBackGround_sp = mTransform.Find("bg/LightingBackGround_sp").GetComponent<UISprite>();
        ui_light_go = mTransform.Find("bg/ui_light_go").gameObject;
    }

    public void Init(SoulJadeUnit unit)
    {
        this.SoulJadeUnit = unit;
        updateShow();
    }

    private void updateShow()
    {
        soulJade_sp.spriteName = this.SoulJadeUnit.iconName;
        Lighting_sp.spriteName = this.SoulJadeUnit.iconFaGuang;
        LightingBackGround_sp.spriteName = this.SoulJadeUnit.iconBackGround;
        SetLighting();
        // For example, level 3 shows as the name followed by "+3".
        soulJadeName_txt.text = this.SoulJadeUnit.soulJadeName + "+" + this.SoulJadeUnit.soulJadeLevel;
    }

    private void SetLighting()
    {
        // All three glow parts follow IsLight, so an unlit jade hides them even though their
        // sprite names were set above.
        Lighting_sp.gameObject.SetActive(this.SoulJadeUnit.IsLight);
        LightingBackGround_sp.gameObject.SetActive(this.SoulJadeUnit.IsLight);
        ui_light_go.SetActive(this.SoulJadeUnit.IsLight);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        SoulJadeUnit = null;
        soulJade_sp = null;
        soulJadeName_txt = null;
        Lighting_sp = null;
        LightingBackGround_sp = null;
        ui_light_go = null;
    }
}
