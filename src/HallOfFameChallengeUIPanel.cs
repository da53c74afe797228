/*
 * Looks up the nodes of a panel view and stores them in typed fields. These cover four groups
 * under attribute (attack, life, Wdefense, Mdefense), three skill slots, an area under jiangli
 * with four icons, the power and name labels, four model slots and a difficulty sprite. OnAwake
 * runs the base hook, then fetches each field by its path under mTransform. OnDestroy runs the
 * base hook and nulls the same fields. The class holds only these references, so callers can use
 * them between the two hooks, and it works only while the paths match the view's node names.
 */
using UI;
using UnityEngine;

// 此代码由工具从UI Prefab生成。

public class HallOfFameChallengeUIPanel : PanelBase
{
    /// <summary>
    /// Each field is public but hidden from Unity's Inspector by this attribute; its value comes
    /// only from OnAwake and is reset by OnDestroy.
    /// </summary>
    [HideInInspector]
    public GameObject finishEffect_go = null;
    [HideInInspector]
    public UILabel AttckAdd_txt = null;
    [HideInInspector]
    public UISprite attack_sp = null;
    [HideInInspector]
    public UILabel AttckValue_txt = null;
    [HideInInspector]
    public GameObject attackEffect_go = null;
    [HideInInspector]
    public GameObject attackEffect_tw_go = null;
    [HideInInspector]
    public UILabel lifeAdd_txt = null;
    [HideInInspector]
    public UISprite life_sp = null;
    [HideInInspector]
    public UILabel lifeValue_txt = null;
    [HideInInspector]
    public GameObject lifeEffect_go = null;
    [HideInInspector]
    public GameObject lifeEffect_tw_go = null;
    [HideInInspector]
    public UILabel WdefenseAdd_txt = null;
    [HideInInspector]
    public UISprite Wdefense_sp = null;
    [HideInInspector]
    public UILabel WdefenseValue_txt = null;
    [HideInInspector]
    public GameObject WdefenseEffect_go = null;
    [HideInInspector]
    public GameObject WdefenseEffect_tw_go = null;
    [HideInInspector]
    public UILabel MdefenseAdd_txt = null;
    [HideInInspector]
    public UISprite Mdefense_sp = null;
    [HideInInspector]
    public UILabel MdefenseValue_txt = null;
    [HideInInspector]
    public GameObject MdefenseEffect_go = null;
    [HideInInspector]
    public GameObject MdefenseEffect_tw_go = null;
    [HideInInspector]
    public UISprite skill1_sp = null;
    [HideInInspector]
    public UISprite mrt1_sp = null;
    [HideInInspector]
    public UILabel skillLv1_txt = null;
    [HideInInspector]
    public GameObject skillEffect1_go = null;
    [HideInInspector]
    public UISprite quatily1_sp = null;
    [HideInInspector]
    public UISprite skill2_sp = null;
    [HideInInspector]
    public UILabel skillLv2_txt = null;
    [HideInInspector]
    public GameObject skillEffect2_go = null;
    [HideInInspector]
    public UISprite mrt2_sp = null;
    [HideInInspector]
    public UISprite quatily2_sp = null;
    [HideInInspector]
    public UISprite skill3_sp = null;
    [HideInInspector]
    public UISprite mrt3_sp = null;
    [HideInInspector]
    public UILabel skillLv3_txt = null;
    [HideInInspector]
    public GameObject skillEffect3_go = null;
    [HideInInspector]
    public UISprite quatily3_sp = null;
    [HideInInspector]
    public UISprite benzhen_sp = null;
    [HideInInspector]
    public UIWidget Icon1_inicon = null;
    [HideInInspector]
    public UIWidget Icon2_inicon = null;
    [HideInInspector]
    public UIWidget Icon3_inicon = null;
    [HideInInspector]
    public UIWidget Icon4_inicon = null;
    [HideInInspector]
    public UISprite Icon4_sp = null;
    [HideInInspector]
    public UISprite challenge_sp = null;
    [HideInInspector]
    public UILabel challenge_txt = null;
    [HideInInspector]
    public UILabel pjcs_txt = null;
    [HideInInspector]
    public UILabel sycs_txt = null;
    [HideInInspector]
    public UILabel power_txt = null;
    [HideInInspector]
    public UILabel name_txt = null;
    [HideInInspector]
    public GameObject Button_close_go = null;
    [HideInInspector]
    public UISprite help_sp = null;
    [HideInInspector]
    public GameObject model1_go = null;
    [HideInInspector]
    public GameObject levelUpEffect1_go = null;
    [HideInInspector]
    public GameObject model2_go = null;
    [HideInInspector]
    public GameObject levelUpEffect2_go = null;
    [HideInInspector]
    public GameObject model3_go = null;
    [HideInInspector]
    public GameObject levelUpEffect3_go = null;
    [HideInInspector]
    public GameObject model4_go = null;
    [HideInInspector]
    public GameObject levelUpEffect4_go = null;
    [HideInInspector]
    public GameObject SpriteHuawen_go = null;
    [HideInInspector]
    public UISprite difficulty_sp = null;

    /// <summary>
    /// All paths are relative to mTransform and are looked up only after base.OnAwake.
    /// Transform.Find reaches inactive nodes as well. A missing node makes Find return null and the
    /// chained .gameObject or GetComponent throw NullReferenceException, halting OnAwake with the
    /// remaining fields left null. A node that exists but lacks the requested component yields a
    /// null field instead.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        finishEffect_go = mTransform.Find("finishEffect_go").gameObject;
        // Each attribute group resolves five references of one shape: group/XAdd_txt,
        // group/bg/X_sp, group/XValue_txt, group/XEffect_go and group/XEffect_tw_go. The child
        // prefix does not always equal the group name: the attack group's two labels start with
        // Attck, while its sprite and effects use attack.
        AttckAdd_txt = mTransform.Find("attribute/attack/AttckAdd_txt").GetComponent<UILabel>();
        attack_sp = mTransform.Find("attribute/attack/bg/attack_sp").GetComponent<UISprite>();
        AttckValue_txt = mTransform.Find("attribute/attack/AttckValue_txt").GetComponent<UILabel>();
        attackEffect_go = mTransform.Find("attribute/attack/attackEffect_go").gameObject;
        attackEffect_tw_go = mTransform.Find("attribute/attack/attackEffect_tw_go").gameObject;
        lifeAdd_txt = mTransform.Find("attribute/life/lifeAdd_txt").GetComponent<UILabel>();
        life_sp = mTransform.Find("attribute/life/bg/life_sp").GetComponent<UISprite>();
        lifeValue_txt = mTransform.Find("attribute/life/lifeValue_txt").GetComponent<UILabel>();
        lifeEffect_go = mTransform.Find("attribute/life/lifeEffect_go").gameObject;
        lifeEffect_tw_go = mTransform.Find("attribute/life/lifeEffect_tw_go").gameObject;
        // As in the groups above, the sprite sits one level deeper under a bg node that gets no
        // field, so renaming that bg breaks only the sprite lookup of its group.
        WdefenseAdd_txt = mTransform.Find("attribute/Wdefense/WdefenseAdd_txt").GetComponent<UILabel>();
        Wdefense_sp = mTransform.Find("attribute/Wdefense/bg/Wdefense_sp").GetComponent<UISprite>();
        WdefenseValue_txt = mTransform.Find("attribute/Wdefense/WdefenseValue_txt").GetComponent<UILabel>();
        WdefenseEffect_go = mTransform.Find("attribute/Wdefense/WdefenseEffect_go").gameObject;
        WdefenseEffect_tw_go = mTransform.Find("attribute/Wdefense/WdefenseEffect_tw_go").gameObject;
        MdefenseAdd_txt = mTransform.Find("attribute/Mdefense/MdefenseAdd_txt").GetComponent<UILabel>();
        Mdefense_sp = mTransform.Find("attribute/Mdefense/bg/Mdefense_sp").GetComponent<UISprite>();
        MdefenseValue_txt = mTransform.Find("attribute/Mdefense/MdefenseValue_txt").GetComponent<UILabel>();
        MdefenseEffect_go = mTransform.Find("attribute/Mdefense/MdefenseEffect_go").gameObject;
        MdefenseEffect_tw_go = mTransform.Find("attribute/Mdefense/MdefenseEffect_tw_go").gameObject;
        // Skill slots 1 to 3 each resolve the slot sprite plus four children named mrt, skillLv,
        // skillEffect and quatily with the slot number appended; slot 2 resolves mrt2_sp after
        // skillEffect2_go.
        skill1_sp = mTransform.Find("attribute/skill1_sp").GetComponent<UISprite>();
        mrt1_sp = mTransform.Find("attribute/skill1_sp/mrt1_sp").GetComponent<UISprite>();
        skillLv1_txt = mTransform.Find("attribute/skill1_sp/skillLv1_txt").GetComponent<UILabel>();
        skillEffect1_go = mTransform.Find("attribute/skill1_sp/skillEffect1_go").gameObject;
        quatily1_sp = mTransform.Find("attribute/skill1_sp/quatily1_sp").GetComponent<UISprite>();
        skill2_sp = mTransform.Find("attribute/skill2_sp").GetComponent<UISprite>();
        skillLv2_txt = mTransform.Find("attribute/skill2_sp/skillLv2_txt").GetComponent<UILabel>();
        skillEffect2_go = mTransform.Find("attribute/skill2_sp/skillEffect2_go").gameObject;
        mrt2_sp = mTransform.Find("attribute/skill2_sp/mrt2_sp").GetComponent<UISprite>();
        quatily2_sp = mTransform.Find("attribute/skill2_sp/quatily2_sp").GetComponent<UISprite>();
        skill3_sp = mTransform.Find("attribute/skill3_sp").GetComponent<UISprite>();
        mrt3_sp = mTransform.Find("attribute/skill3_sp/mrt3_sp").GetComponent<UISprite>();
        skillLv3_txt = mTransform.Find("attribute/skill3_sp/skillLv3_txt").GetComponent<UILabel>();
        skillEffect3_go = mTransform.Find("attribute/skill3_sp/skillEffect3_go").gameObject;
        quatily3_sp = mTransform.Find("attribute/skill3_sp/quatily3_sp").GetComponent<UISprite>();
        benzhen_sp = mTransform.Find("attribute/jiangli/benzhen_sp").GetComponent<UISprite>();
        // Icon1 to Icon4 are read as UIWidget, NGUI's base widget type, so GetComponent returns
        // whichever UIWidget-derived component the node carries, such as a sprite or label.
        // Icon4_sp is a sibling node, not a child of Icon4_inicon.
        Icon1_inicon = mTransform.Find("attribute/jiangli/Icon1_inicon").GetComponent<UIWidget>();
        Icon2_inicon = mTransform.Find("attribute/jiangli/Icon2_inicon").GetComponent<UIWidget>();
        Icon3_inicon = mTransform.Find("attribute/jiangli/Icon3_inicon").GetComponent<UIWidget>();
        Icon4_inicon = mTransform.Find("attribute/jiangli/Icon4_inicon").GetComponent<UIWidget>();
        Icon4_sp = mTransform.Find("attribute/jiangli/Icon4_sp").GetComponent<UISprite>();
        challenge_sp = mTransform.Find("attribute/jiangli/challenge_sp").GetComponent<UISprite>();
        // challenge_txt is the only label nested under a sprite in the jiangli group; pjcs_txt and
        // sycs_txt sit directly under jiangli.
        challenge_txt = mTransform.Find("attribute/jiangli/challenge_sp/challenge_txt").GetComponent<UILabel>();
        pjcs_txt = mTransform.Find("attribute/jiangli/pjcs_txt").GetComponent<UILabel>();
        sycs_txt = mTransform.Find("attribute/jiangli/sycs_txt").GetComponent<UILabel>();
        // From here the paths leave attribute: the two labels come from the power node and the
        // close button from Obj_BG, and neither parent gets a field of its own.
        power_txt = mTransform.Find("power/power_txt").GetComponent<UILabel>();
        name_txt = mTransform.Find("power/name_txt").GetComponent<UILabel>();
        Button_close_go = mTransform.Find("Obj_BG/Button_close_go").gameObject;
        help_sp = mTransform.Find("help_sp").GetComponent<UISprite>();
        // Each of the four model slots has its effect child at model/modelN_go/levelUpEffectN_go;
        // SpriteHuawen_go is a sibling of the slots under model, not inside one.
        model1_go = mTransform.Find("model/model1_go").gameObject;
        levelUpEffect1_go = mTransform.Find("model/model1_go/levelUpEffect1_go").gameObject;
        model2_go = mTransform.Find("model/model2_go").gameObject;
        levelUpEffect2_go = mTransform.Find("model/model2_go/levelUpEffect2_go").gameObject;
        model3_go = mTransform.Find("model/model3_go").gameObject;
        levelUpEffect3_go = mTransform.Find("model/model3_go/levelUpEffect3_go").gameObject;
        model4_go = mTransform.Find("model/model4_go").gameObject;
        levelUpEffect4_go = mTransform.Find("model/model4_go/levelUpEffect4_go").gameObject;
        SpriteHuawen_go = mTransform.Find("model/SpriteHuawen_go").gameObject;
        // The parent segment DifficultyLable must match the node's name exactly as written, since
        // Find compares names literally.
        difficulty_sp = mTransform.Find("DifficultyLable/difficulty_sp").GetComponent<UISprite>();
    }

    /// <summary>
    /// Calls the base hook first, then sets each field assigned in OnAwake back to null, so nothing
    /// on this panel points at the view's objects afterward; a read of any field after this sees
    /// null.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        // Keep this list in step with OnAwake: a field added there but not cleared here stays
        // referenced after destroy.
        finishEffect_go = null;
        AttckAdd_txt = null;
        attack_sp = null;
        AttckValue_txt = null;
        attackEffect_go = null;
        attackEffect_tw_go = null;
        lifeAdd_txt = null;
        life_sp = null;
        lifeValue_txt = null;
        lifeEffect_go = null;
        lifeEffect_tw_go = null;
        WdefenseAdd_txt = null;
        Wdefense_sp = null;
        WdefenseValue_txt = null;
        WdefenseEffect_go = null;
        WdefenseEffect_tw_go = null;
        MdefenseAdd_txt = null;
        Mdefense_sp = null;
        MdefenseValue_txt = null;
        MdefenseEffect_go = null;
        MdefenseEffect_tw_go = null;
        skill1_sp = null;
        mrt1_sp = null;
        skillLv1_txt = null;
        skillEffect1_go = null;
        quatily1_sp = null;
        skill2_sp = null;
        skillLv2_txt = null;
        skillEffect2_go = null;
        mrt2_sp = null;
        quatily2_sp = null;
        skill3_sp = null;
        mrt3_sp = null;
        skillLv3_txt = null;
        skillEffect3_go = null;
        quatily3_sp = null;
        benzhen_sp = null;
        Icon1_inicon = null;
        Icon2_inicon = null;
        Icon3_inicon = null;
        Icon4_inicon = null;
        Icon4_sp = null;
        challenge_sp = null;
        challenge_txt = null;
        pjcs_txt = null;
        sycs_txt = null;
        power_txt = null;
        name_txt = null;
        Button_close_go = null;
        help_sp = null;
        model1_go = null;
        levelUpEffect1_go = null;
        model2_go = null;
        levelUpEffect2_go = null;
        model3_go = null;
        levelUpEffect3_go = null;
        model4_go = null;
        levelUpEffect4_go = null;
        SpriteHuawen_go = null;
        difficulty_sp = null;
    }
}
