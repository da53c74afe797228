/*
 * Drives one daily treasure box in a panel. OnAwake finds the label, box sprite, particle system
 * and hint under the view and sends clicks on the sprite to OpenBox. Init(id) loads the daily
 * treasure config, then the reward box unit and special box config behind it. It sets the label
 * colour, sprite, particles and hint by comparing the player's Activeness with cfg.activeness and
 * checking boxUnit.count. A click either sends an open request and waits for "TASK_OPENBOX", which
 * OpenBoxBack turns into a reward list, or shows a rewards preview. Init must run before any
 * click, since OpenBox reads cfg, boxUnit and boxcfg.
 */
using UnityEngine;

public class DailyBoxItem : UI.PanelBase
{
    public int ID;
    [HideInInspector]
    public UILabel Lable_BoxInfo;
    [HideInInspector]
    public UISprite Sprite_Box;
    [HideInInspector]
    public ParticleSystem PS_Box;
    [HideInInspector]
    public NotifyItem Notify;

    private JSCSpecialBoxCfg boxcfg;
    private JSCDailytreasureCfg cfg;
    private RewardBoxUnit boxUnit; 

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // Paths are relative to mTransform, which base.OnAwake provides; if a child is missing,
        // Find returns null and the GetComponent call throws.
        Lable_BoxInfo = mTransform.Find("Lable_BoxInfo").GetComponent<UILabel>();
        Sprite_Box = mTransform.Find("obj_Box/Sprite_Box").GetComponent<UISprite>();
        PS_Box = mTransform.Find("baoxiangps/baoxiangps/baoxiang").GetComponent<ParticleSystem>();
        Notify = new NotifyItem(mTransform.Find("DailyBoxHint"));

        // Assigning onClick, rather than adding with +=, replaces any earlier handler on the
        // sprite.
        UIEventListener.Get(Sprite_Box.gameObject).onClick = OpenBox;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        Lable_BoxInfo = null;
        Sprite_Box = null;
        PS_Box = null;

        Notify.Clear();
        Notify = null;
        CEvent.ZEventCenter.RemoveEventListener("10905", OpenBoxBack);
    }

    public void Init(int id)
    {
        cfg = CfgMgr.Instance.GetDailytreasureCfg(id);
        Lable_BoxInfo.text = EString.EFormat("{0}", JSUtil.FormatUIString(2105, cfg.activeness));
        // boxcfg is chained through the reward box unit's id, not taken straight from cfg, so both
        // lookups must succeed.
        boxUnit = ALDAREX.GameDataMgr.boxRewardData.GetRewardBoxUnit((uint)cfg.treasureID);
        boxcfg = CfgMgr.Instance.GetSpecialBoxCfg((int)boxUnit.id);
        // Threshold check: with Activeness 60 and cfg.activeness 50, particles turn on and the
        // first colour is used.
        if(ALDAREX.GameDataMgr.playerData.Activeness >= cfg.activeness)
        {
            PS_Box.gameObject.SetActive(true);
            SetLabelLiang(Lable_BoxInfo);
        }
        else
        {
            PS_Box.gameObject.SetActive(false);
            SetLabelHui(Lable_BoxInfo);
        }
        // A nonzero count turns the particles back off even when the threshold is met, e.g.
        // Activeness 80, threshold 50, count 1 gives the second sprite and no particles.
        if (boxUnit.count == 0)
        {
            Sprite_Box.spriteName = "baoxiang_guanbi";
        }
        else
        {
            PS_Box.gameObject.SetActive(false);
            Sprite_Box.spriteName = "baoxiang_dakai";
        }
        // Resizes the sprite to the native size of whichever sprite name was just chosen.
        Sprite_Box.MakePixelPerfect();

        // The hint uses the same condition as OpenBox's request branch.
        Notify.SetShowState(ALDAREX.GameDataMgr.playerData.Activeness >= cfg.activeness && boxUnit.count == 0);
    }

    void SetLabelLiang(UILabel label)
    {
        // Components are given in 0–255 and divided by 255f to fit Unity's 0–1 colour range.
        label.color = new Color(254 / 255f, 236 / 255f, 214 / 255f);
    }
    void SetLabelHui(UILabel label)
    {
        label.color = new Color(187 / 255f, 161 / 255f, 121 / 255f);
    }

    void OpenBox(GameObject go)
    {
        // The two branches exclude each other, and when count is nonzero neither runs, so the
        // click does nothing.
        if (ALDAREX.GameDataMgr.playerData.Activeness >= cfg.activeness && boxUnit.count == 0)
        {
            ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
            MsgTask.Instance.ReqOpenBox((uint)cfg.id);
            CEvent.ZEventCenter.AddEventListener("TASK_OPENBOX", OpenBoxBack);
        }
        if(ALDAREX.GameDataMgr.playerData.Activeness < cfg.activeness && boxUnit.count == 0)
        {
            // Builds UI string 2111 followed by current/required activeness, e.g. 30 and 50 give
            // "…30/50".
            string tpstr = EString.EFormat("{0}{1}/{2}", JSUtil.FormatUIString(2111), ALDAREX.GameDataMgr.playerData.Activeness, cfg.activeness);
            ALDAREX.FaceCenter.OpenBoxRewardsFace((uint)boxcfg.id, tpstr);
        }
    }
    public void OpenBoxBack(CEvent.ZEvent e)
    {
        // Unsubscribing first means one response is handled once.
        CEvent.ZEventCenter.RemoveEventListener("TASK_OPENBOX", OpenBoxBack);
        // Rewards come from boxcfg, not from the event; the list is cleared so earlier rewards do
        // not carry over, and slots with id 0 are skipped.
        ALDAREX.GameDataMgr.propData.ClearRewardsList();
        if(boxcfg.itemID_1!=0)
        {
            PropUnit p = new PropUnit();
            p.id = (uint)boxcfg.itemID_1;
            p.num = (uint)boxcfg.itemNum_1;
            ALDAREX.GameDataMgr.propData.AddRewardsList(p);
        }
        if (boxcfg.itemID_2 != 0)
        {
            PropUnit p = new PropUnit();
            p.id = (uint)boxcfg.itemID_2;
            p.num = (uint)boxcfg.itemNum_2;
            ALDAREX.GameDataMgr.propData.AddRewardsList(p);
        }
        if (boxcfg.itemID_3 != 0)
        {
            PropUnit p = new PropUnit();
            p.id = (uint)boxcfg.itemID_3;
            p.num = (uint)boxcfg.itemNum_3;
            ALDAREX.GameDataMgr.propData.AddRewardsList(p);
        }
        ALDAREX.FaceCenter.OpenRewardsFace();
    }
}
