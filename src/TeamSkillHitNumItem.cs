/*
 * Shows the team-skill hit counter and level popup, driven by ZEventCenter events and by the
 * static state of TeamSkillMgr. OnAwake finds the child widgets and tweens and subscribes to the
 * level-up and exp events for the item's whole lifetime. SetData shows the item, hides its
 * sub-parts and subscribes to the end event, whose handler hides the item and unsubscribes that
 * one listener. AddLevel plays an effect and the level popup tweens and then recolours the level
 * text. showHit pulses and refreshes the exp count and the ratio. OnDestroy removes all three
 * listeners.
 */
using UI;
using UnityEngine;
using CEvent;
using ZMG;

public class TeamSkillHitNumItem : PanelBase
{
    [HideInInspector]
    public UILabel hitExp_txt;
    [HideInInspector]
    public UILabel hit_txt;
    [HideInInspector]
    public GameObject hitAnia_go;
    [HideInInspector]
    public UILabel hitLevel_txt;
    [HideInInspector]
    public UILabel hurt_txt;
    [HideInInspector]
    public UILabel x_txt;
    [HideInInspector]
    public GameObject hitnumbg_go;
    [HideInInspector]
    public GameObject Hit_go;
    [HideInInspector]
    public TweenPosition hitAniaTP;
    [HideInInspector]
    public TweenScale hitAniaTS;
    [HideInInspector]
    public TweenScale hitEXPTS;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        hitExp_txt = mTransform.Find("hitExp_txt").GetComponent<UILabel>();
        hit_txt = mTransform.Find("hitExp_txt/hit_txt").GetComponent<UILabel>();
        hitAnia_go = mTransform.Find("hitAnia_go").gameObject;
        hitLevel_txt = mTransform.Find("hitAnia_go/hitLevel_txt").GetComponent<UILabel>();
        hurt_txt = mTransform.Find("hitAnia_go/hitLevel_txt/hurt_txt").GetComponent<UILabel>();
        x_txt = mTransform.Find("hitAnia_go/hitLevel_txt/x_txt").GetComponent<UILabel>();
        hitnumbg_go = mTransform.Find("hitAnia_go/hitnumbg_go").gameObject;
        Hit_go = mTransform.Find("Hit_go").gameObject;
        hitAniaTP = hitAnia_go.GetComponent<TweenPosition>();
        hitAniaTS = hitAnia_go.GetComponent<TweenScale>();
        hitEXPTS = hitExp_txt.GetComponent<TweenScale>();
        // These two listeners stay registered until OnDestroy, unlike the end listener, which is
        // added again on each SetData.
        ZEventCenter.AddEventListener("TEAM_SKILL_ADDLEVEL", new EventFunc<ZEvent>(AddLevel));
        ZEventCenter.AddEventListener("TEAM_SKILL_ADDEXP", new EventFunc<ZEvent>(showHit));
        // SetData does not touch hitnumbg_go, so it stays hidden after awake.
        hitnumbg_go.gameObject.SetActive(false);
    }

    public void SetData(bool ifHitgo)
    {
        Hit_go.SetActive(ifHitgo);
        mTransform.gameObject.SetActive(true);
        hitExp_txt.gameObject.SetActive(false);
        hit_txt.gameObject.SetActive(false);
        hitAnia_go.SetActive(false);
        // Every SetData adds the end listener, and OnTeamSkillEnd removes it. A SetData call is
        // expected to be matched by an end event.
        ZEventCenter.AddEventListener("TEAM_SKILL_END", new EventFunc<ZEvent>(OnTeamSkillEnd));
        // The label text is preset while the label is hidden; showHit reveals it later.
        hitExp_txt.text = EString.EFormat("{0}", TeamSkillMgr.accExp);
    }

    public void AddLevel(ZEvent e)
    {
        UIEffectMgr.PlayUIEffect(TeamSkillMgr.effectid);
        hitAnia_go.SetActive(true);
        hitAniaTP.ResetToBeginning();
        hitAniaTP.PlayForward();
        hitAniaTS.ResetToBeginning();
        hitAniaTS.PlayForward();
        // The colour is applied after the tweens restart, based on the level TeamSkillMgr holds at
        // that moment.
        colorLevel(TeamSkillMgr.level);
    }

    /// <summary>
    /// Levels 0–4 each set a gradient pair, running from white-to-gold to deep red. Any other level
    /// keeps whatever gradient the label already had. The x and hurt labels copy the pair before
    /// the level-4 case turns the level label itself white. At level 4, for example, x and hurt
    /// show the dark red gradient while the level text is white.
    /// </summary>
    private void colorLevel(int lv)
    {
        switch (lv)
        {
            case 0:
                hitLevel_txt.gradientTop = new Color(1f, 1f, 1f, 1f);
                hitLevel_txt.gradientBottom = new Color(1f, 0.8f, 0f, 1f);
                break;
            case 1:
                hitLevel_txt.gradientTop = new Color(1f, 0.87f, 0f, 1f);
                hitLevel_txt.gradientBottom = new Color(1f, 0.42f, 0f, 1f);
                break;
            case 2:
                hitLevel_txt.gradientTop = new Color(1f, 0.612f, 0f, 1f);
                hitLevel_txt.gradientBottom = new Color(1f, 0.165f, 0f, 1f);
                break;
            case 3:
                hitLevel_txt.gradientTop = new Color(1f, 0.353f, 0f, 1f);
                hitLevel_txt.gradientBottom = new Color(0.64f, 0f, 0f, 1f);
                break;
            case 4:
                hitLevel_txt.gradientTop = new Color(1f, 0.22352941f, 0.22352941f, 1f);
                hitLevel_txt.gradientBottom = new Color(0.49411765f, 0f, 0f, 1f);
                break;
        }
        x_txt.gradientTop = hitLevel_txt.gradientTop;
        x_txt.gradientBottom = hitLevel_txt.gradientBottom;
        hurt_txt.gradientTop = hitLevel_txt.gradientTop;
        hurt_txt.gradientBottom = hitLevel_txt.gradientBottom;
        if (lv == 4)
        {
            hitLevel_txt.gradientTop = Color.white;
            hitLevel_txt.gradientBottom = Color.white;
        }
    }

    public void showHit(ZEvent e)
    {
        // The exp and hit labels appear only once accExp is above 1. The first hit (accExp 1)
        // still plays the pulse and updates the text, but nothing here hides these labels again
        // except SetData.
        if (TeamSkillMgr.accExp > 1)
        {
            hitExp_txt.gameObject.SetActive(true);
            hit_txt.gameObject.SetActive(true);
            hurt_txt.gameObject.SetActive(true);
        }
        hitEXPTS.ResetToBeginning();
        hitEXPTS.PlayForward();
        hitExp_txt.text = EString.EFormat("{0}", TeamSkillMgr.accExp);
        // At the maximum ratio a fixed marker text is shown instead of the number, and the method
        // returns early.
        if (TeamSkillMgr.curRatio == TeamSkillMgr.maxRatio)
        {
            hitLevel_txt.text = "@";
            return;
        }
        hitLevel_txt.text = EString.EFormat("{0}", TeamSkillMgr.curRatio);
    }

    public void OnTeamSkillEnd(ZEvent e)
    {
        mTransform.gameObject.SetActive(false);
        // The handler unsubscribes itself, so a later end event does nothing until SetData
        // subscribes it again.
        ZEventCenter.RemoveEventListener("TEAM_SKILL_END", new EventFunc<ZEvent>(OnTeamSkillEnd));
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        hitExp_txt = null;
        hit_txt = null;
        hitAnia_go = null;
        hitLevel_txt = null;
        hurt_txt = null;
        x_txt = null;
        hitnumbg_go = null;
        Hit_go = null;
        hitAniaTP = null;
        hitAniaTS = null;
        hitEXPTS = null;
        ZEventCenter.RemoveEventListener("TEAM_SKILL_ADDLEVEL", new EventFunc<ZEvent>(AddLevel));
        ZEventCenter.RemoveEventListener("TEAM_SKILL_ADDEXP", new EventFunc<ZEvent>(showHit));
        ZEventCenter.RemoveEventListener("TEAM_SKILL_END", new EventFunc<ZEvent>(OnTeamSkillEnd));
    }
}
