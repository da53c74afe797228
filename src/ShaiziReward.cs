/*
 * Shows one reward slot for a prop id and count, choosing the hero-style icon for hero and
 * hero-chip props and the plain icon otherwise.
 */
using UnityEngine;
using UI;

public class ShaiziReward : ItemBase
{
    private UISprite _icon;
    private UISprite _heroIcon;
    private UISprite _qutily;
    private UILabel _num;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        _icon = mTransform.GetComponent<UISprite>();
        _heroIcon = mTransform.Find("Sprite_hero").GetComponent<UISprite>();
        _qutily = mTransform.Find("Sprite_qutily").GetComponent<UISprite>();
        _num = mTransform.Find("Label_num").GetComponent<UILabel>();
    }

    public void UpdateView(uint id, uint num)
    {
        var cfg = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(id).config;

        // Both icons are hidden first so exactly one is enabled after the branch.
        _heroIcon.enabled = false;
        _icon.enabled = false;

        if (cfg.type == (int)PROP_TYPE.PT_HERO_CHIP ||
            cfg.type == (int)PROP_TYPE.PT_HERO)
        {
            _heroIcon.enabled = true;
            _heroIcon.spriteName = cfg.icon;
        }
        else
        {
            _icon.enabled = true;
            _icon.spriteName = cfg.icon;
        }

        // The quality frame stays disabled; only its sprite name is refreshed from the prop's
        // quality.
        _qutily.enabled = false;
        _qutily.spriteName = ALDAREX.GameDataMgr.propData.GetIconQuatily((PROP_QUATILY)cfg.quality);
        _num.text = string.Format("{0}", num);
    }

    public override void OnDestroy()
    {
        // Destroys the view object too, since the mediator instantiates one copy per reward.
        GameObject.Destroy(mTransform.gameObject);
        base.OnDestroy();

        _icon = null;
        _num = null;
        _heroIcon = null;
        _qutily = null;
    }
}
