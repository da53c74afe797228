/*
 * Shows one buyable camp-fight attribute boost and sends its purchase request. UpdateView stores
 * the unit and styles the title, icons and cost from its config by attribute kind. A click checks
 * the buy limit and gold, registers for both buff-purchase events, then requests a person or team
 * buff by config type. The first event to arrive unregisters both listeners, plays the upgrade
 * particle and floats the title text in green. OnDestroy also unregisters them, so a response
 * arriving after teardown finds no handler.
 */
using UI;
using UnityEngine;
using Ixlarel.Asset;

public class CFAddAttributeItem : ItemBase
{
    /// <summary>
    /// Set by UpdateView. The click handler reads its count, limit, cost and type, so UpdateView
    /// must run before the button is used.
    /// </summary>
    public CampFightAddAttributeUnit data;

    private UILabel labelAttributeName;
    private UISprite spriteAttIcon;
    private UILabel labelCost;
    private UISprite spriteCostIcon;
    private UISprite spriteCostDitu;
    private GameObject buttonBuy;
    private ParticleSystem particle;

    /// <summary>
    /// Gradient pairs for the title label, one per attribute kind. Each 0-255 channel is divided by
    /// 255 into Unity's 0-1 range, so 236 becomes about 0.925.
    /// </summary>
    private Color topColor_atack = new Color(236f / 255f, 166f / 255f, 81f / 255f);
    private Color bottomColor_atack = new Color(247f / 255f, 41f / 255f, 19f / 255f);

    private Color topColor_def = new Color(251f / 255f, 246f / 255f, 138f / 255f);
    private Color bottomColor_def = new Color(254f / 255f, 161f / 255f, 38f / 255f);

    private Color topColor_hp = new Color(160f / 255f, 248f / 255f, 87f / 255f);
    private Color bottomColor_hp = new Color(1f, 1f, 1f);
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        labelAttributeName = mTransform.Find("Label_tile").GetComponent<UILabel>();
        spriteAttIcon = mTransform.Find("Sprite_att_icon").GetComponent<UISprite>();
        labelCost = mTransform.Find("Label_cost").GetComponent<UILabel>();
        spriteCostIcon = mTransform.Find("Sprite_cost_icon").GetComponent<UISprite>();
        spriteCostDitu = mTransform.Find("Sprite_cost_ditu").GetComponent<UISprite>();
        buttonBuy = mTransform.Find("Button_buy").gameObject;
        particle = mTransform.Find("Effect_upgrade").GetComponentInChildren<ParticleSystem>();
        UIEventListener.Get(buttonBuy).onClick = OnClickAddAttributeBtn;

        // Starts enabled: full white tint and an active collider.
        SetBtnState(buttonBuy, true);
    }

    public void UpdateView(CampFightAddAttributeUnit data )
    {
        this.data = data;
        // The config's name field holds the attribute kind. A value matching no case leaves the
        // previous text, colours and sprites in place, while the cost still updates.
        switch ((CAMPFIGHT_ADD_ATTRIBUTE)data.cfg.name)
        {
            case CAMPFIGHT_ADD_ATTRIBUTE.CAA_ATTACK:
                // value1 is scaled by 0.01 before formatting, so a value1 of 250 is shown as 2.5.
                labelAttributeName.text = JSUtil.FormatUIString(4056,data.cfg.value1*0.01f);
                labelAttributeName.gradientTop = topColor_atack;
                labelAttributeName.gradientBottom = bottomColor_atack;
                spriteCostDitu.spriteName =  "gjbg";
                spriteAttIcon.spriteName = "gjpic";
                break;
            case CAMPFIGHT_ADD_ATTRIBUTE.CAA_DEFENSE:
                labelAttributeName.text = JSUtil.FormatUIString(4057, data.cfg.value1 * 0.01f);
                labelAttributeName.gradientTop = topColor_def;
                labelAttributeName.gradientBottom = bottomColor_def;
                spriteCostDitu.spriteName = "fybg";
                spriteAttIcon.spriteName = "fypic";
                break;
            case CAMPFIGHT_ADD_ATTRIBUTE.CAA_HP:
                labelAttributeName.text = JSUtil.FormatUIString(4058, data.cfg.value1 * 0.01f);
                labelAttributeName.gradientTop = topColor_hp;
                labelAttributeName.gradientBottom = bottomColor_hp;
                spriteCostDitu.spriteName = "xlbg";
                spriteAttIcon.spriteName = "smpic";
                break;
        }
        labelCost.text = EString.EFormat("x{0}",data.cfg.itemnum);
        spriteCostIcon.spriteName = CfgMgr.Instance.GetItemCfg(data.cfg.itemid).largeIcon;
    }

    public override void OnDestroy()
    {
        CEvent.ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_BUY_PERSON_BUFF", ResBuyBuff);
        CEvent.ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_BUY_TEAM_BUFF", ResBuyBuff);
        base.OnDestroy();
        labelAttributeName = null;
        spriteAttIcon = null;
        labelCost = null;
        spriteCostIcon = null;
        spriteCostDitu = null;
        buttonBuy = null;
        particle = null;
    }

    private void SetBtnState(GameObject button, bool isActive)
    {
        // Inactive sets the red channel to 0, tinting the sprite cyan. Disabling the collider
        // stops clicks from reaching OnClickAddAttributeBtn.
        button.GetComponent<UISprite>().color = new Color(isActive ? 1 : 0, 1, 1);
        button.GetComponent<BoxCollider>().enabled = isActive;
    }

    private void OnClickAddAttributeBtn(GameObject go)
    {
        // Once the bought count reaches the configured limit, only a prompt is shown and no
        // request is sent.
        if (data.count >= data.cfg.limit)
        {
            ZMG.FloatTextMgr.FloatText(ZMG.FLOAT_TEXT_ID.ID_ExternPrompt, 0, JSUtil.FormatUIString(4060));
            return;
        }

        // itemnum is both the shown cost and the amount checked here. A false result ends the
        // click without a request.
        if (!ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)data.cfg.itemnum))
        {
            return;
        }
        // Both events are listened to because either buff type's response is handled the same way.
        // ResBuyBuff removes both on the first one.
        CEvent.ZEventCenter.AddEventListener("EV_CAMPFIGHT_BUY_PERSON_BUFF", ResBuyBuff);
        CEvent.ZEventCenter.AddEventListener("EV_CAMPFIGHT_BUY_TEAM_BUFF", ResBuyBuff);
        // Type 1 requests a personal buff and type 2 a team buff, both by the unit's id.
        switch (data.cfg.type)
        {
            case 1: MsgCampFight.Instance.ReqBuyPersonBuff(data.id); break;
            case 2: MsgCampFight.Instance.ReqBuyTeamBuff(data.id); break;
        }
    }

    private void ResBuyBuff(CEvent.ZEvent ev)
    {
        CEvent.ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_BUY_PERSON_BUFF", ResBuyBuff);
        CEvent.ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_BUY_TEAM_BUFF", ResBuyBuff);
        particle.Play();
        // The float text position adds the icon's, the item's and the item's parent's local
        // positions, which places it at the icon relative to the parent's parent.
        ZMG.FloatTextMgr.FloatText(ZMG.FLOAT_TEXT_ID.ID_UseSuccess, spriteAttIcon.transform.localPosition + mTransform.localPosition + mTransform.parent.localPosition, 
                                   JSUtil.GetGreenTxt(labelAttributeName.text));
    }
}
