/*
 * Shows the result of raising a pet's star level: the pet model plays an animation beside two
 * icon-and-star rows for the old and new level, and four attribute rows list before, after and
 * difference values from the star-up configuration. SetData must store the pet before the window
 * opens, because OnOpen, UpdatePanel, LoadModelFinish and OnClose all read petUt. OnOpen starts
 * the tweens and timed effects and fills the panel; OnClose restores the model's normal pose and
 * cancels the pending skill effect.
 */
using System.Collections.Generic;
using UnityEngine;
using UI;
using CEvent;

public class PetUpStarWindow : MediatorBase<PetUpStarWindowPanel>
{
    /// <summary>
    /// Model position used when the new level unlocks no special attribute; FBX_POS_BIG sits lower
    /// (y 60 instead of 200) to make room for the skill row, and the two background heights pair
    /// with them the same way.
    /// </summary>
    readonly Vector3 FBX_POS_SMALL = new Vector3(-560, 200, 0);
    readonly Vector3 FBX_POS_BIG = new Vector3(-560, 60, 0);
    const int BG_HEIGHT_BIG = 820;
    const int BG_HEIGHT_SMALL = 666;

    InstanceIconItem Insicon01_inicon;
    InstanceIconItem Insicon02_inicon;

    PetUnit petUt;
    /// <summary>
    /// Handle from the delayed skill-effect call in OnOpen, kept so OnClose can stop it if the
    /// window closes within 1.18 seconds.
    /// </summary>
    uint delaySkillId;
    public void SetData(PetUnit data)
    {
        petUt = data;
    }
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.PetUpStarFace); }
    }


    public override void OnInit()
    {
        // 备选背景节点位置
        JSUtil.SetAnchor(view.SpriteBG_sp, 340, -480, -2, 2, this.go, 2);
        Insicon01_inicon = new InstanceIconItem(view.Insicon01_inicon.transform, IconType.Icon_pet);
        Insicon02_inicon = new InstanceIconItem(view.Insicon02_inicon.transform, IconType.Icon_pet);
    }


    public override void OnOpen()
    {
        // 模型绑定相机
        view.FBXDisplay_fbx.Bind(UIModelDisplayType.FaceLeft);
        // 所有物体执行动画
        UITweener[] list = view.mTransform.GetComponentsInChildren<UITweener>();
        // Every tweener under the window is rewound before playing, so a reopened window replays
        // its intro from the start.
        for (int i = 0; i < list.Length; i++)
        {
            list[i].ResetToBeginning();
            list[i].PlayForward();
        }

        // Each effect starts hidden and is switched on later: the title effect when the title
        // tween ends, the head effect when the second icon's tween ends, and the skill effect
        // after a fixed 1.18-second delay.
        HidTileFontEffect();
        view.Sprite_font_sp.gameObject.GetComponent<UITweener>().SetOnFinished(ShowTileFontEffect);

        HidHeadEffect();
        view.Insicon02_inicon.gameObject.GetComponent<UITweener>().SetOnFinished(ShowHeadEffect);
        
        HidSkillEffect();
        delaySkillId = BehaviourUtil.DelayCall(1.18f, ShowSkillEffect);

        UpdatePanel(null);

        // The background collider is on only for the first 1.5 seconds after opening, then turned
        // off by the delayed call.
        OpenBGBoxEnable();
        BehaviourUtil.JSDelayCall(1.5f, CloseBGBoxEnable);
    }


    /// <summary>
    /// Called from OnOpen with a null event, which it ignores; the model loads asynchronously and
    /// LoadModelFinish sets its pose once ready.
    /// </summary>
    void UpdatePanel(ZEvent ev)
    {
        UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.FaceLeft, petUt.ItemId, LoadModelFinish, true);

        Insicon01_inicon.SetIconType((uint)petUt.ItemId);
        // The first row shows the old level, with child i active only while i < StarLv - 1. With
        // StarLv 3, children 0 and 1 show, while the second row below uses i < StarLv and shows
        // children 0 to 2.
        for (int i = 0; i < view.Grid_star_01_grd.transform.childCount; i++)
        {
            view.Grid_star_01_grd.transform.GetChild(i).gameObject.SetActive(i < petUt.StarLv - 1);
        }
        view.Grid_star_01_grd.repositionNow = true;

        Insicon02_inicon.SetIconType((uint)petUt.ItemId);
        for (int i = 0; i < view.Grid_star_02_grd.transform.childCount; i++)
        {
            view.Grid_star_02_grd.transform.GetChild(i).gameObject.SetActive(i < petUt.StarLv);
        }
        view.Grid_star_02_grd.repositionNow = true;

        // Each view list must hold at most four entries, because these arrays have exactly four.
        // Index i pairs key i with attack, hp, def_phy and def_mag in that order.
        string[] att_key_name = {
            EString.EFormat("{0}:", JSUtil.FormatUIString(5410)),
            EString.EFormat("{0}:", JSUtil.FormatUIString(5411)),
            EString.EFormat("{0}:", JSUtil.FormatUIString(5412)),
            EString.EFormat("{0}:", JSUtil.FormatUIString(5413))
        };
        for (int i = 0; i < view.Obj_att_key_list.Count; i++)
        {
            UILabel label = view.Obj_att_key_list[i].GetComponent<UILabel>();
            label.text = JSUtil.FormatUIString(att_key_name[i]);
        }
        List<int> Before_att_value_intlist = new List<int>();
        // Before values come from the previous star level's configuration and after values from
        // the current one, so the pet must already carry its new StarLv.
        JSCPetUpStarCfg starCfg_before = CfgMgr.Instance.GetPetUpStarCfg(petUt.GetStarUpCfgId(petUt.StarLv - 1));
        Before_att_value_intlist.Add(starCfg_before.attack);
        Before_att_value_intlist.Add(starCfg_before.hp);
        Before_att_value_intlist.Add(starCfg_before.def_phy);
        Before_att_value_intlist.Add(starCfg_before.def_mag);
        for (int i = 0; i < view.Obj_att_beforValue_list.Count; i++)
        {
            UILabel label = view.Obj_att_beforValue_list[i].GetComponent<UILabel>();
            label.text = Before_att_value_intlist[i].ToString();
        }
        List<int> Back_att_value_intlist = new List<int>();
        JSCPetUpStarCfg starCfg_back = CfgMgr.Instance.GetPetUpStarCfg(petUt.GetStarUpCfgId(petUt.StarLv));
        Back_att_value_intlist.Add(starCfg_back.attack);
        Back_att_value_intlist.Add(starCfg_back.hp);
        Back_att_value_intlist.Add(starCfg_back.def_phy);
        Back_att_value_intlist.Add(starCfg_back.def_mag);
        for (int i = 0; i < view.Obj_att_backValue_list.Count; i++)
        {
            UILabel label = view.Obj_att_backValue_list[i].GetComponent<UILabel>();
            label.text = Back_att_value_intlist[i].ToString();
        }
        for (int i = 0; i < view.Obj_att_add_value_list.Count; i++)
        {
            UILabel label = view.Obj_att_add_value_list[i].GetComponent<UILabel>();
            // Difference is after minus before, so an attack rising from 100 to 130 shows 30.
            label.text = EString.EFormat("{0}", (Back_att_value_intlist[i] - Before_att_value_intlist[i]).ToString());
        }

        int lockSpecailAtt = starCfg_back.lock_specail_att;
        // A zero lock_specail_att means nothing is unlocked, so the skill row is hidden and the
        // model and background use their small layout; otherwise the unlocked attribute's name is
        // shown and the background grows to 820.
        if (lockSpecailAtt == 0)
        {
            view.Obj_open_skill_go.SetActive(false);

            view.FBXDisplay_fbx.transform.localPosition = FBX_POS_SMALL;
            view.SpriteBG_sp.SetDimensions(1920, BG_HEIGHT_SMALL);
        }
        else
        {
            view.Obj_open_skill_go.SetActive(true);
            
            JSCPetSpecailAttCfg attCfg = CfgMgr.Instance.GetPetSpecailAttCfg(lockSpecailAtt);
            view.Label_skill_name_txt.text = EString.EFormat("【{0}】", attCfg.name);
            view.FBXDisplay_fbx.transform.localPosition = FBX_POS_BIG;
            view.SpriteBG_sp.SetDimensions(1920, BG_HEIGHT_BIG);
        }
    }
    public override void OnClose()
    {
        // Puts the model back at OffsetPos in the stand animation, undoing the star-view offset
        // and skill animation from LoadModelFinish, before the camera is unbound.
        UIModelDisplayMgr.Instance.SetTransform(petUt.OffsetPos, petUt.OffsetRat, UIModelDisplayType.FaceLeft, petUt.ItemId, petUt.cfg.scale);
        UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.FaceLeft, petUt.ItemId, AnimationRunner.AniType.Stand);
        view.FBXDisplay_fbx.UnBind();
        BehaviourUtil.StopCoroutine(delaySkillId);
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        Insicon01_inicon.Clear();
        Insicon01_inicon = null;
        Insicon02_inicon.Clear();
        Insicon02_inicon = null;
        
    }


    /// <summary>
    /// Load callback from UpdatePanel that places the model at its star-view offset and plays its
    /// first skill animation.
    /// </summary>
    void LoadModelFinish()
    {
        UIModelDisplayMgr.Instance.SetTransform(petUt.OffsetPosStar, petUt.OffsetRat, UIModelDisplayType.FaceLeft, petUt.ItemId, petUt.cfg.scale);
        UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.FaceLeft, petUt.ItemId, AnimationRunner.AniType.Skill1);
    }

    void ShowTileFontEffect()
    { view.Effect_go.SetActive(true); }
    void HidTileFontEffect()
    { view.Effect_go.SetActive(false); }

    void ShowHeadEffect()
    { view.Effect_head_go.SetActive(true); }
    void HidHeadEffect()
    { view.Effect_head_go.SetActive(false); }

    void ShowSkillEffect()
    { view.Effect_skill_go.SetActive(true);}
    void HidSkillEffect()
    { view.Effect_skill_go.SetActive(false);}

    void OpenBGBoxEnable()
    { view.SpriteBG_sp.transform.GetComponent<BoxCollider>().enabled = true; }
    void CloseBGBoxEnable()
    { view.SpriteBG_sp.transform.GetComponent<BoxCollider>().enabled = false; }
}
