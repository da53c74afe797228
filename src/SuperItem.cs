/*
 * Drives one combat portrait bound to a CombatEntity: a hero or NPC icon, HP and rage fill bars,
 * three status effect objects and a low-HP flash. SetData binds the entity and picks the icon
 * style. For hero icons it also adds awaken, embattle, star and delayed arms-book buffs to the
 * entity's buffCtrl. ZUpdate then mirrors the entity every frame, and HideMask greys the portrait.
 * A click uses the entity's active skill; the stored callback gets false after a skill use and
 * true whenever a PUBLIC_CD_END event arrives.
 */
using System.Collections.Generic;
using UnityEngine;
using UI;

public class SuperItem : ItemBase, IZUpdate
{
    InstanceIconItem m_Icon;
    UISprite m_hp;
    UISprite m_mp;
    UISprite m_bg;
    GameObject Effect_bingdong;
    GameObject Effect_mabi;
    GameObject Effect_xuanyun;
    TweenAlpha m_flash;
    /// <summary>
    /// Handle returned by BehaviourUtil.DelayCall for the arms-book buff, kept so OnDestroy can
    /// stop it.
    /// </summary>
    uint delayid;

    public CombatEntity entityData;
    bool isClick = false;
    /// <summary>
    /// Set from the third SetData argument; with fewer arguments it stays null, and neither skill
    /// use nor PUBLIC_CD_END reports anything.
    /// </summary>
    private System.Action<bool> call;
    /// <summary>
    /// True while HideMask has greyed the portrait; ZUpdate reads it to keep the low-HP flash off.
    /// </summary>
    private bool isHuiMask = false;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        m_Icon = new InstanceIconItem(mTransform.Find("Icon"), IconType.Icon_hero);
        m_hp = mTransform.Find("hp_sp").GetComponent<UISprite>();
        m_mp = mTransform.Find("mp_sp").GetComponent<UISprite>();
        m_bg = mTransform.Find("bg").GetComponent<UISprite>();
        m_flash = mTransform.Find("Flash").GetComponent<TweenAlpha>();
        Effect_bingdong = mTransform.Find("Effect_bingdong").gameObject;
        Effect_mabi = mTransform.Find("Effect_mabi").gameObject;
        Effect_xuanyun = mTransform.Find("Effect_xuanyun").gameObject;
        CEvent.ZEventCenter.AddEventListener("PUBLIC_CD_END", OnPublicCDEnd);
        Effect_bingdong.SetActive(false);
        Effect_xuanyun.SetActive(false);
        Effect_mabi.SetActive(false);
        AllUpdate.AddUpdate(this);
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        m_Icon.OnDestroy();
        m_Icon = null;
        m_hp = null;
        m_mp = null;
        m_bg = null;
        m_flash = null;
        call = null;
        Effect_xuanyun = null;
        Effect_bingdong = null;
        Effect_mabi = null;
        BehaviourUtil.StopCoroutine(delayid);
        CEvent.ZEventCenter.RemoveEventListener("PUBLIC_CD_END", OnPublicCDEnd);
        AllUpdate.RemoveUpdate(this);
    }

    void OnPublicCDEnd(CEvent.ZEvent ev)
    {
        if (null != call)
        {
            call(true);
        }
    }

    public override void SetData(params object[] datas)
    {
        base.SetData(datas);
        // datas[0] must be a CombatEntity or null, datas[1] optionally enables clicking and
        // datas[2] supplies the callback.
        CombatEntity entity = (CombatEntity)datas[0];
        if (null == entity)
        {
            // HideMask runs before entityData is cleared, so it greys the icon kind of the
            // previously bound entity, or the hero icon if none was bound.
            HideMask(false);
            m_flash.gameObject.SetActive(false);
            m_flash.enabled = false;
            entityData = null;
            return;
        }
        bool isClick = false;
        if (datas.Length > 1)
        {
            isClick = (bool)datas[1];
        }
        System.Action<bool> call = null;
        if (datas.Length > 2)
        {
            call = (System.Action<bool>)datas[2];
        }
        if (null == entity)
        {
            mTransform.gameObject.SetActive(false);
            return;
        }
        mTransform.gameObject.SetActive(true);
        this.call = call;
        this.isClick = isClick;
        this.entityData = entity;
        // The flash starts inactive; ZUpdate decides each frame whether HP is low enough to show
        // it.
        m_flash.enabled = true;
        m_flash.gameObject.SetActive(false);
        isHuiMask = false;
        if (UsesNpcIcon(entity))
        {
            // A portrait that showed the other kind of unit reloads its icon.
            if (m_Icon.CurrentIconType != IconType.Icon_npc)
                m_Icon.Clear();
            m_Icon.UpdateIconType(IconType.Icon_npc);
            m_Icon.SetIconType(()=> {
                m_Icon.NpcIcon.Initialize((uint)entityData.id);
                m_Icon.NpcIcon.SetActiveStars(entityData.starLevel, 0);
                m_Icon.NpcIcon.SetActiveLevel(entityData.viewLevel.ToString());
                m_Icon.NpcIcon.SetGrade(entityData.viewGrade);
                m_Icon.NpcIcon.HidQuatily(true);
            });
        }
        else
        {
            if (m_Icon.CurrentIconType != IconType.Icon_hero)
                m_Icon.Clear();
            m_Icon.UpdateIconType(IconType.Icon_hero);
            m_Icon.SetIconType(() =>
            {
                m_Icon.HeroIcon.InitializeLocal((uint)entityData.id);

                // Awaken level under the current function type; the second argument is true for
                // any unit that is not Self. A positive level adds that level's awaken buff and is
                // also passed to SetActiveStars below.
                int Lv = ALDAREX.GameDataMgr.levelData.GetAwakenLvByFunction((FunctionType)ALDAREX.LevelMgr.functionType, entityData.unitType != EntityEnum.UnitType.Self, entityData.id);
                if (Lv > 0)
                {
                    int buffid = ALDAREX.GameDataMgr.heroData.GetHeroAwakenCfg(entityData.id, Lv).buffid;
                    entityData.buffCtrl.AddBuff(buffid);
                }

                if (entityData.unitType == EntityEnum.UnitType.Self)
                {
                    // For Self, Ally and Friend units, missing embattle data ends the lambda here
                    // or below, skipping the star buffs, the delayed arms-book buffs and the
                    // icon's star, level and quality setup.
                    if (ALDAREX.GameDataMgr.embattleData == null)
                        return;
                    // Self units take buff list 2 and Ally or Friend units take list 1; other unit
                    // types get neither.
                    List<int> buff5 = ALDAREX.GameDataMgr.embattleData.BuffList(ALDAREX.LevelMgr.functionType, 2);
                    for (int i = 0; i < buff5.Count; i++)
                        entityData.buffCtrl.AddBuff(buff5[i]);
                }
                else if (entityData.unitType == EntityEnum.UnitType.Ally || entityData.unitType == EntityEnum.UnitType.Friend)
                {
                    if (ALDAREX.GameDataMgr.embattleData == null)
                        return;
                    List<int> buff1 = ALDAREX.GameDataMgr.embattleData.BuffList(ALDAREX.LevelMgr.functionType, 1);
                    for (int i = 0; i < buff1.Count; i++)
                        entityData.buffCtrl.AddBuff(buff1[i]);
                }

                string b = "";
                int starLv;
                starLv = ALDAREX.GameDataMgr.levelData.GetStarLvByFunction((FunctionType)ALDAREX.LevelMgr.functionType, entityData.unitType != EntityEnum.UnitType.Self, entityData.id);
                if (starLv > 0)
                {
                    // One config lookup per star, from id 1002 upward: starLv 3 reads 1002, 1003
                    // and 1004, adding each buff_id that is not 0.
                    for (int i = 0; i < starLv; i++)
                    {
                        int buffId = CfgMgr.Instance.GetHeavenWeaponStarCfg(1002 + i).buff_id;
                        if (buffId != 0)
                        {
                            entityData.buffCtrl.AddBuff(buffId);
                            b += EString.EFormat("神兵星级：{0}，buffID：{1},添加成功\n", starLv, buffId);
                        }
                    }
                    if (Application.isEditor && !string.IsNullOrEmpty(b))
                    {
                        EDebug.LogWarning(b);
                    }
                }

                //增加战魂图鉴buff
                delayid =BehaviourUtil.DelayCall(1, ArmsBookBuff);
                m_Icon.HeroIcon.SetActiveStars(entityData.starLevel, Lv);
                m_Icon.HeroIcon.SetActiveLevel(entityData.level.ToString());
                m_Icon.HeroIcon.HidQuatily(true);
            });
        }
        // Only a true click flag attaches the handler; a false flag leaves any earlier handler in
        // place, and IsNullClick can change it later.
        if (isClick)
        {
            UIEventListener.Get(mTransform.gameObject).onClick = OnClickSkill;
        }
    }
    void ArmsBookBuff()
    {
        if (entityData==null)
        {
            return;
        }
        HeroUnit item = ALDAREX.GameDataMgr.levelData.GetHeroUnitByFunction((FunctionType)ALDAREX.LevelMgr.functionType, entityData.unitType != EntityEnum.UnitType.Self, entityData.id);
        for (int i = 0; i < item.armsBookList.Length; i++)
        {
            if (item.armsBookList[i]!=null&&item.armsBookList[i].buffTargetList!=null)
            {
                for (int j = 0; j < item.armsBookList[i].buffTargetList.Count; j++)
                {
                    // Only entries whose buffTarget is 1 are added to this entity; null books or
                    // null target lists are skipped.
                    if (item.armsBookList[i].buffTargetList[j].buffTarget==1)
                    {
                        entityData.buffCtrl.AddBuff(item.armsBookList[i].buffTargetList[j].buffId);
                    }
                }
            }
        }
    }
    /// <summary>
    /// 使用技能
    /// </summary>
    /// <param name="obj"></param>
    public void OnClickSkill(GameObject obj)
    {
        // With no active skill the click does nothing; otherwise the UseSkillUI callback starts
        // the public CD for the skill config's zoomintime plus waittime and then reports false to
        // call.
        Skill skill = entityData.GetActiveSkill();
        if (null == skill) return;
        entityData.fightCtrl.UseSkillUI(skill.index, () =>
        {
            JSCSkillCfg cfg = CfgMgr.Instance.GetSkillCfg(skill.mTplID);
            GameMgr.instance.EnterPublicCD(cfg.zoomintime + cfg.waittime);
            if (null != call)
                call(false);
        });
    }

    /// <summary>
    /// Friend-mode NPC units in a friend boss fight use the NPC icon style, as regular NPCs do.
    /// </summary>
    bool UsesNpcIcon(CombatEntity unit)
    {
        return unit.unitType == EntityEnum.UnitType.Npc || (ALDAREX.LevelMgr.functionType == (int)FunctionType.FriendBoss && unit.unitType == EntityEnum.UnitType.FriendsNpc);
    }

    /// <summary>
    /// 隐藏正罩
    /// </summary>
    public void HideMask(bool isShow = false)
    {
        if (isShow == false)
        {
            if (null != entityData && UsesNpcIcon(entityData))
            {
                m_Icon.NpcIcon.SetHui(true);
            }
            else
            {
                m_Icon.HeroIcon.SetHui(true);
            }

            // While entityData is set, ZUpdate rewrites both fills on the next frame, so the zero
            // fills only last while no entity is bound.
            m_hp.fillAmount = 0f;
            m_mp.fillAmount = 0f;
            isHuiMask = true;
            // Only the red channel changes, to 0 here and back to 1 below; green, blue and alpha
            // are kept.
            m_hp.color = new Color(0, m_hp.color.g, m_hp.color.b, m_hp.color.a);
            m_mp.color = new Color(0, m_mp.color.g, m_mp.color.b, m_mp.color.a);
            m_bg.color = new Color(0, m_bg.color.g, m_bg.color.b, m_bg.color.a);
        }
        else
        {
            if (entityData != null && UsesNpcIcon(entityData))
            {
                m_Icon.NpcIcon.SetHui(false);
            }
            else
            {
                m_Icon.HeroIcon.SetHui(false);
            }
            isHuiMask = false;
            m_hp.color = new Color(1, m_hp.color.g, m_hp.color.b, m_hp.color.a);
            m_mp.color = new Color(1, m_mp.color.g, m_mp.color.b, m_mp.color.a);
            m_bg.color = new Color(1, m_bg.color.g, m_bg.color.b, m_bg.color.a);

        }
    }

    /// <summary>
    /// 取消使用技能点击功能
    /// </summary>
    /// <param name="isShow"></param>
    public void IsNullClick(bool isShow = false)
    {
        if (isShow == true)
        {
            UIEventListener.Get(mTransform.gameObject).onClick = OnClickSkill;
        }
        else
        {
            UIEventListener.Get(mTransform.gameObject).onClick = null;
        }
    }

    public void ZUpdate()
    {
        if (null == entityData)
        {
            // With no entity both bars are emptied every frame, while the status effects and the
            // flash keep whatever state they had.
            m_hp.fillAmount = 0f;
            m_mp.fillAmount = 0f;
            return;
        }
        // State 1 shows Effect_bingdong, 2 shows Effect_xuanyun and 3 shows Effect_mabi; any other
        // value hides all three.
        int state = entityData.buffCtrl.GetBuffIconState();
        Effect_bingdong.SetActive(state == 1);
        Effect_xuanyun.SetActive(state == 2);
        Effect_mabi.SetActive(state == 3);
        m_hp.fillAmount = entityData.hp / entityData.maxHp;
        m_mp.fillAmount = entityData.rage / entityData.maxRage;
        // For example hp 150 of maxHp 1000 gives a fill of 0.15, at or below 0.2, so the flash
        // plays unless the portrait is greyed.
        if (m_hp.fillAmount <= 0.2f && !isHuiMask)
        {
            m_flash.gameObject.SetActive(true);
            m_flash.enabled = true;
        }
        else
        {
            m_flash.gameObject.SetActive(false);
            m_flash.enabled = false;
        }

    }
}
