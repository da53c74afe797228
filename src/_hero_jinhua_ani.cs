/*
 * Two UI list items that show a hero's items and open the prop get-way window when clicked.
 * _hero_jinhua_ani is one evolution slot: RefreshItem loads the currently selected hero, takes the
 * slot's item id and cost from that hero's evolve config by IndexPos, and shows held/cost, greyed
 * while short. _hero_shengji_item shows one item icon set by UpdateProp, with a plus effect while
 * none is owned. Each click hands an item id to getwayData before opening the get-way face. A
 * slot's IndexPos must be set and RefreshItem must run before a click, since the slot's lookups
 * read the hero that RefreshItem stores.
 */
using UnityEngine;
using CEvent;
using ZMG;

/// <summary>
/// One evolution material slot, chosen by IndexPos 1 to 5. Any other index gives item id 0 and cost
/// 0.
/// </summary>
public class _hero_jinhua_ani : UI.ItemBase
{
    UILabel _num;
    GameObject _unlock;
    UISprite _icon;
    UISprite _quatily;
    /// <summary>
    /// Set only by RefreshItem. GetDemanPropID and GetCostNum read it, so neither works before the
    /// first refresh.
    /// </summary>
    HeroUnit hero;
    public uint IndexPos; //进化框的ID
    public bool IsManzuTerm { get; set; }

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        _num = mTransform.Find("Label_num").GetComponent<UILabel>();
        _unlock = mTransform.Find("Effect_unlock").gameObject;
        _icon = mTransform.Find("Sprite_icon").GetComponent<UISprite>();
        _quatily = mTransform.Find("Sprite_quatily").GetComponent<UISprite>();

        // The click handler reads the slot's current IndexPos each time, so a later SetIndexValue
        // changes which material it opens.
        UIEventListener.Get(viewGO).onClick = OnClickGotoBtn;
    }

    /// <summary>
    /// Greys the slot and shows the unlock effect. RefreshItem calls this when the held amount is
    /// below the cost, and Lock when it is met.
    /// </summary>
    public void Unlock()
    {
        _icon.color = new Color(0.5f, 0.5f, 0.5f);
        _num.color = new Color(0.5f, 0.5f, 0.5f);
        _unlock.gameObject.SetActive(true);
    }

    public void Lock()
    {
        _icon.color = new Color(1f, 1f, 1f);
        _num.color = new Color(1f, 1f, 1f);
        _unlock.gameObject.SetActive(false);
    }

    public void SetIndexValue(uint index)
    {
        IndexPos = index;
    }

    public void RefreshItem()
    {
        hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
        int DemanItemID = GetDemanPropID();
        int demanItemHaveNum = (int)ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)DemanItemID).num;
        int demanItemCostNum = GetCostNum();
        // For example, 3 held and a cost of 5 gives false, so Unlock greys the slot and the label
        // reads "3/5". At 5 held the flag is true and Lock restores full colour. An IndexPos
        // outside 1 to 5 gives a cost of 0, which any held count of 0 or more meets.
        IsManzuTerm = demanItemHaveNum >= demanItemCostNum;
        if (IsManzuTerm)
        {
            Lock();
        }
        else
        {
            Unlock();
        }
        var item = CfgMgr.Instance.GetItemCfg(DemanItemID);
        _icon.spriteName = item.icon;
        _num.text = EString.EFormat("{0}/{1}", demanItemHaveNum, demanItemCostNum);
        // The item config's level is cast to a prop quality, which picks the frame sprite.
        _quatily.spriteName = ALDAREX.GameDataMgr.propData.GetIconQuatily((PROP_QUATILY)item.level);
    }

    int GetDemanPropID()
    {
        switch (IndexPos)
        {
            case 1: return hero.HeroEvolveCfg.locationItem_1;
            case 2: return hero.HeroEvolveCfg.locationItem_2;
            case 3: return hero.HeroEvolveCfg.locationItem_3;
            case 4: return hero.HeroEvolveCfg.locationItem_4;
            case 5: return hero.HeroEvolveCfg.locationItem_5;
            default: return 0;
        }
    }

    int GetCostNum()
    {
        switch (IndexPos)
        {
            case 1: return hero.HeroEvolveCfg.location_cost_num1;
            case 2: return hero.HeroEvolveCfg.location_cost_num2;
            case 3: return hero.HeroEvolveCfg.location_cost_num3;
            case 4: return hero.HeroEvolveCfg.location_cost_num4;
            case 5: return hero.HeroEvolveCfg.location_cost_num5;
            default: return 0;
        }
    }

    void OnClickGotoBtn(GameObject go)
    {
        JSCItemCfg item = CfgMgr.Instance.GetItemCfg(GetDemanPropID());
        // Items with unadd 0 have no way to obtain them, so a message is shown instead of the
        // get-way window.
        if (item.unadd == 0)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, JSUtil.FormatUIString(827));
            return;
        }
        // The slot's cost goes along with the item id as the amount wanted. The upgrade item's
        // click passes only the id.
        ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, (uint)item.id, (uint)GetCostNum());
        ALDAREX.FaceCenter.OpenPropGetwayFace();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _num = null;
        _unlock = null;
        _icon = null;
        _quatily = null;
        hero = null;
    }
}

public class _hero_shengji_item : UI.ItemBase
{
    public uint ID;
    UILabel _lab_tip;
    GameObject _obj_effect;
    InstanceIconItem _ins_icon;
    public PropUnit propUnit;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        _ins_icon = new InstanceIconItem(mTransform, IconType.Icon_goods);
        _lab_tip = mTransform.Find("Label_value").GetComponent<UILabel>();
        _obj_effect = mTransform.Find("Effect_jiahao").gameObject;
        UIEventListener.Get(mTransform.gameObject).onClick = OnClickGotoBtn;
    }

    void OnClickGotoBtn(GameObject go)
    {
        ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, ID);
        ALDAREX.FaceCenter.OpenPropGetwayFace();
    }

    /// <summary>
    /// Icon setup runs in the SetIconType callback. It is skipped while an existing icon is still
    /// loading, but the plus effect is updated anyway.
    /// </summary>
    public void UpdateProp(uint id)
    {
        ID = id;
        propUnit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(ID);
        if (_ins_icon.GoodsIcon == null || !_ins_icon.IsIconLoading)
        {
            _ins_icon.SetIconType(() =>
            {
                _ins_icon.GoodsIcon.Initialize(ID);
                _ins_icon.GoodsIcon.SetGoodNum();
                // Owned items keep their normal colour and unowned ones are greyed, the same test
                // as the plus effect below.
                if (propUnit.num > 0)
                    _ins_icon.GoodsIcon.SetNormalColor();
                else
                    _ins_icon.GoodsIcon.SetGradColor();
            });
        }
        // The plus effect shows only when none of the item is owned.
        _obj_effect.SetActive(propUnit.num == 0);

    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // The icon is cleared after base.OnDestroy and only then is the reference dropped.
        _ins_icon.Clear();
        _ins_icon = null;
        _lab_tip = null;
        _obj_effect = null;
    }
}
