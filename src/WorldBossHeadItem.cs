/*
 * Draws a boss health bar split into stacked coloured bars and refreshes it every frame through
 * AllUpdate and ZUpdate. SetData stores the Boss, sets the HP per bar and picks a mode. Normal
 * mode works in floats from boss.hp. Long mode, used when functionType is 13 and comeInFighting is
 * 1 or 2, reads a long HP from haremData or shiliFubenData, uses a fixed bar size and writes the
 * damage back once per second. In both modes a trailing value eases down toward the displayed HP,
 * and HpBar turns the two values into sprites, fill amounts and a bar count. When the displayed HP
 * reaches zero, the item hides and stops updating.
 */
using UI;
using UnityEngine;

public class WorldBossHeadItem : PanelBase, IZUpdate
{
    [HideInInspector]
    public UISprite WBBG_sp;
    [HideInInspector]
    public UISprite WBhp1_sp;
    [HideInInspector]
    public UISprite WBhp2_sp;
    [HideInInspector]
    public UISprite WBhpbarBG1_sp;
    [HideInInspector]
    public UISprite WBhpbarBG2_sp;
    [HideInInspector]
    public UILabel WBhp_txt;
    [HideInInspector]
    public UISprite WBjiemian_sp;
    [HideInInspector]
    public UILabel WBname_txt;

    private Boss boss;
    private Color jiemianColor;
    private float worldBossHP;
    private float worldBossHP2;
    private long BossHpLong;
    private long BossHpLong2;
    private bool isLongBoss;
    private float cityTime;
    /// <summary>
    /// HP held by one bar. In normal mode SetData sets it to a fifth of maxHp, so full HP fills
    /// five bars; long mode replaces it with a fixed size.
    /// </summary>
    private int hpOneBar = 100;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        WBBG_sp = mTransform.Find("WBBG_sp").GetComponent<UISprite>();
        WBhp1_sp = mTransform.Find("WBhp/WBhp1_sp").GetComponent<UISprite>();
        WBhp2_sp = mTransform.Find("WBhp/WBhp2_sp").GetComponent<UISprite>();
        WBhpbarBG1_sp = mTransform.Find("WBhp/WBhpbarBG1_sp").GetComponent<UISprite>();
        WBhpbarBG2_sp = mTransform.Find("WBhp/WBhpbarBG2_sp").GetComponent<UISprite>();
        WBhp_txt = mTransform.Find("WBhp/WBhp_txt").GetComponent<UILabel>();
        WBjiemian_sp = mTransform.Find("WBhp/WBjiemian_sp").GetComponent<UISprite>();
        WBname_txt = mTransform.Find("WBname_txt").GetComponent<UILabel>();
        mTransform.localPosition = new Vector3(-545f, 420f, 0f);
    }

    public void SetData(Boss boss)
    {
        this.boss = boss;
        worldBossHP = boss.maxHp;
        worldBossHP2 = worldBossHP;
        // For example, a maxHp of 1000 gives 200 per bar. A maxHp below 5 gives 0, which
        // WorldBossHp raises to 1 before dividing.
        hpOneBar = (int)boss.maxHp / 5;
        WBname_txt.text = boss.showname;
        EDebug.LogWarning("BOSS的HP值:" + boss.hp, false);
        // The switch has no default branch, so a comeInFighting value outside 0–2 leaves
        // isLongBoss as it was.
        if (ALDAREX.LevelMgr.functionType == 13)
        {
            switch (ALDAREX.GameDataMgr.haremData.comeInFighting)
            {
                case 0:
                    isLongBoss = false;
                    break;
                case 1:
                    HaremAssignment();
                    isLongBoss = true;
                    break;
                case 2:
                    ShiLiAssignment();
                    isLongBoss = true;
                    break;
            }
        }
        else
        {
            isLongBoss = false;
        }
        // Registering starts the ZUpdate calls. HpBar unregisters once the HP reaches zero, and
        // OnDestroy unregisters as well.
        AllUpdate.AddUpdate(this);
    }

    public void HaremAssignment()
    {
        BossHpLong = ALDAREX.GameDataMgr.haremData.bossBloodNum;
        BossHpLong2 = BossHpLong;
        hpOneBar = 420000000;
    }

    public void ShiLiAssignment()
    {
        BossHpLong = ALDAREX.GameDataMgr.shiliFubenData._curBoss.bossHp;
        BossHpLong2 = BossHpLong;
        hpOneBar = 420000000;
    }

    public void LongBossHp()
    {
        // Remaining HP is the total minus the damage so far. When comeInFighting is 2, the
        // shiliFubenData boss figures replace the harem ones.
        BossHpLong = ALDAREX.GameDataMgr.haremData.bossBloodNum - ALDAREX.GameDataMgr.haremData.causeHurt;
        if (ALDAREX.GameDataMgr.haremData.comeInFighting == 2)
        {
            BossHpLong = ALDAREX.GameDataMgr.shiliFubenData._curBoss.bossHp - ALDAREX.GameDataMgr.shiliFubenData._curBoss.causeHurt;
        }
        // Splits the remaining HP into full bars and a remainder. For example, 900000000 with
        // 420000000 per bar gives 2 full bars and 60000000 left in the current bar.
        int barCount = (int)(BossHpLong / hpOneBar);
        float barHp = BossHpLong % hpOneBar;
        if (BossHpLong < BossHpLong2)
        {
            // The trailing value closes twice the gap per second. With a gap of 1000 and a
            // deltaTime of 0.05, it drops by 100 this frame. Any rise in HP makes it snap up
            // instead.
            BossHpLong2 -= (long)(2L * (BossHpLong2 - BossHpLong) * Time.deltaTime);
        }
        else
        {
            BossHpLong2 = BossHpLong;
        }
        HpBar(barCount, barHp, BossHpLong, BossHpLong2);
    }

    private void WorldBossHp()
    {
        // The displayed HP rises gradually toward boss.hp but drops to it at once. The trailing
        // value below does the opposite and eases down.
        if (worldBossHP < boss.hp)
        {
            worldBossHP += 2f * (boss.hp - worldBossHP) * Time.deltaTime;
        }
        else
        {
            worldBossHP = boss.hp;
        }
        // Keeps the divisor at least 1 when maxHp/5 came out as 0.
        hpOneBar = hpOneBar == 0 ? hpOneBar + 1 : hpOneBar;
        int barCount = (int)worldBossHP / hpOneBar;
        float barHp = worldBossHP % hpOneBar;
        if (worldBossHP < worldBossHP2)
        {
            worldBossHP2 -= 2f * (worldBossHP2 - worldBossHP) * Time.deltaTime;
        }
        else
        {
            worldBossHP2 = worldBossHP;
        }
        HpBar(barCount, barHp, worldBossHP, worldBossHP2);
    }

    /// <summary>
    /// hpbar1 and onehp1 are the full bars and the remainder of the displayed HP; bossHp1 and
    /// bossHp2 are the displayed and trailing HP totals.
    /// </summary>
    private void HpBar(int hpbar1, float onehp1, float bossHp1, float bossHp2)
    {
        // Under 10 HP left in the current bar, the edge sprite fades in proportion. For example, 5
        // gives an alpha of 0.5.
        if (onehp1 < 10f)
        {
            jiemianColor = WBjiemian_sp.color;
            jiemianColor.a = onehp1 / 10f;
            WBjiemian_sp.color = jiemianColor;
        }
        else
        {
            jiemianColor = WBjiemian_sp.color;
            jiemianColor.a = 1f;
            WBjiemian_sp.color = jiemianColor;
        }
        Vector3 pos = WBjiemian_sp.transform.localPosition;
        // The edge sprite follows the end of the front bar's fill. Because fillAmount is set
        // further down, this uses the previous frame's fill.
        pos.x = WBhp1_sp.width * WBhp1_sp.fillAmount - 173f;
        WBjiemian_sp.transform.localPosition = pos;
        int barCount2 = (int)(bossHp2 / hpOneBar);
        float barHp2 = bossHp2 % hpOneBar;
        // The count label shows the trailing value's full bars, so it drops only after the
        // trailing bar catches up.
        WBhp_txt.text = "x" + barCount2;
        // Bar sprites cycle through five names with suffixes 1–5, and each background uses the
        // colour one step lower. For example, 7 bars give 7%5 = 2, so the front uses suffix 3, and
        // (7-1)%5 = 1, so the background uses suffix 2.
        int index = hpbar1 % 5;
        WBhp1_sp.spriteName = "xuetiao0" + (index + 1);
        index = (hpbar1 - 1) % 5;
        WBhpbarBG1_sp.spriteName = "xuetiao0" + (index + 1);
        // With no full bar left under the trailing value, the first background sprite is cleared.
        if (barCount2 < 1)
        {
            WBhpbarBG1_sp.spriteName = "";
        }
        index = barCount2 % 5;
        WBhp2_sp.spriteName = "xuetiao0" + (index + 1);
        index = (barCount2 - 1) % 5;
        WBhpbarBG2_sp.spriteName = "xuetiao0" + (index + 1);
        // Fill is the remainder's share of one bar. For example, 60000000/420000000 is about 0.14.
        WBhp1_sp.fillAmount = onehp1 / hpOneBar;
        WBhp2_sp.fillAmount = barHp2 / hpOneBar;
        // Only the displayed HP decides when the bar is finished: at zero or below it stops
        // updating and hides.
        if (bossHp1 <= 0f)
        {
            AllUpdate.RemoveUpdate(this);
            mTransform.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Keeps boss.hp and haremData.causeHurt in step. While more than 2100000000 HP remains,
    /// boss.hp is held at 2.1e9, and each drop below that is added to causeHurt. For example, if
    /// boss.hp has fallen to 2.0e9, causeHurt grows by 1e8 and boss.hp is restored. Below that
    /// level, causeHurt is recomputed as the total minus boss.hp.
    /// </summary>
    private void HaremBoss()
    {
        if (ALDAREX.GameDataMgr.haremData.bossBloodNum - ALDAREX.GameDataMgr.haremData.causeHurt > 2100000000L)
        {
            ALDAREX.GameDataMgr.haremData.causeHurt += (uint)(2.1e9f - boss.hp);
            boss.hp = 2.1e9f;
            return;
        }
        ALDAREX.GameDataMgr.haremData.causeHurt = (uint)(ALDAREX.GameDataMgr.haremData.bossBloodNum - boss.hp);
    }

    /// <summary>
    /// Same syncing rule as HaremBoss, applied to shiliFubenData._curBoss.
    /// </summary>
    private void ShiLiBoss()
    {
        if (ALDAREX.GameDataMgr.shiliFubenData._curBoss.bossHp - ALDAREX.GameDataMgr.shiliFubenData._curBoss.causeHurt > 2100000000L)
        {
            ALDAREX.GameDataMgr.shiliFubenData._curBoss.causeHurt += (uint)(2.1e9f - boss.hp);
            boss.hp = 2.1e9f;
            return;
        }
        ALDAREX.GameDataMgr.shiliFubenData._curBoss.causeHurt = (uint)(ALDAREX.GameDataMgr.shiliFubenData._curBoss.bossHp - boss.hp);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        AllUpdate.RemoveUpdate(this);
        WBBG_sp = null;
        WBhp1_sp = null;
        WBhp2_sp = null;
        WBhpbarBG1_sp = null;
        WBhpbarBG2_sp = null;
        WBhp_txt = null;
        WBjiemian_sp = null;
        WBname_txt = null;
        boss = null;
        isLongBoss = false;
    }

    /// <summary>
    /// In long mode the damage sync runs about once per second on the cityTime countdown. Because
    /// cityTime starts at its default 0, the first frame syncs straight away. The bar itself is
    /// redrawn every frame. Normal mode only runs WorldBossHp.
    /// </summary>
    public void ZUpdate()
    {
        if (boss != null)
        {
            if (isLongBoss)
            {
                cityTime -= Time.deltaTime;
                if (cityTime < 0f)
                {
                    cityTime = 1f;
                    // comeInFighting is read again on every sync rather than taken from SetData,
                    // so a change to it switches which data is synced.
                    if (ALDAREX.GameDataMgr.haremData.comeInFighting == 1)
                    {
                        HaremBoss();
                    }
                    if (ALDAREX.GameDataMgr.haremData.comeInFighting == 2)
                    {
                        ShiLiBoss();
                    }
                }
                LongBossHp();
                return;
            }
            WorldBossHp();
        }
    }
}
