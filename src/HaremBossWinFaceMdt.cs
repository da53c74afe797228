/*
 * Drives the victory panel after a harem boss fight, showing the damage dealt and the first
 * fighting hero's model, and offers another attack. SetData(params) passes the check-finish flag
 * and a fight type, and OnOpen sends the request once. The "FightWinData" event subscribed in
 * OnInit then fills the damage text for the boss type and loads the model. The attack-again button
 * checks boss state, remaining attacks and end time locally before it requests the attack.
 */
using CEvent;
using UI;
using UnityEngine;
using ZMG;

public class HaremBossWinFaceMdt : MediatorBase<HaremBossWinUIPanel>
{
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.OpenHaremBossWinUI); }
    }

    private bool IsReqCheckFinish;
    /// <summary>
    /// Compared with CbtMusic.CbtType.boss in UpdatePanel; it stays 0 when SetData gets fewer than
    /// two arguments.
    /// </summary>
    int type;
    HaremData data;

    public void SetData(CEvent.ZEvent zv)
    {
        ZEventCenter.RemoveEventListener("FightWinData", SetData);
        this.UpdatePanel();
    }

    public override void SetData(params object[] datas)
    {
        if (datas != null && datas.Length > 0)
            IsReqCheckFinish = (bool)datas[0];
        // The second argument, when present, must be an int.
        if (datas != null && datas.Length > 1)
            type = (int)datas[1];
    }

    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.haremData;
        JSUtil.SetAnchor(view.mTransform.Find("TextureBG").GetComponent<UITexture>(), 281, -581, -2, 2, go);
        JSUtil.SetAnchor(view.mTransform.Find("background").GetComponent<UITexture>(), 540, -540, -2, 2, go);
        UIEventListener.Get(view.Button_Statistics_sp.gameObject).onClick = OnHurtRecordClick;
        UIEventListener.Get(view.Button_Rest_sp.gameObject).onClick = OnBtnRest;
        UIEventListener.Get(view.Button_back_sp.gameObject).onClick = OnBtnBack;

        ZEventCenter.AddEventListener("FightWinData", SetData);

        // Stays hidden until LoadModelFinish turns it on after the model has loaded.
        view.Texture_hero_fbx.gameObject.SetActive(false);
    }

    public override void OnOpen()
    {
        view.Texture_hero_fbx.Bind(UIModelDisplayType.UI);
        if (IsReqCheckFinish)
        {
            IsReqCheckFinish = false;
            GameMgr.instance.ReqCheckFinish();
        }
    }

    public override void OnClose()
    {
        view.Texture_hero_fbx.UnBind();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        ZEventCenter.RemoveEventListener("FightWinData", SetData);
    }

    void UpdatePanel()
    {
        if (type == (int)CbtMusic.CbtType.boss)
        {
            view.Label_hurt_txt.text = EString.EFormat("{0}", ALDAREX.GameDataMgr.haremData.causeHurt);
            // The float cast avoids integer division: 2500 damage against 10000 total HP gives 25,
            // shown rounded to two places as (25%).
            float hurt = (float)ALDAREX.GameDataMgr.haremData.causeHurt / ALDAREX.GameDataMgr.haremData.nowBossUnit.bossTotalHp * 100;
            view.Label_preHurt_txt.text = EString.EFormat("({0}%)", JSUtil.MathRound(hurt, 2));
        }

        // The model is loaded for every fight type, not only the boss type.
        UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.UI, ALDAREX.GameDataMgr.playerData.Fighting[0].heroID, LoadModelFinish, true);
    }

    private void LoadModelFinish()
    {
        view.Texture_hero_fbx.gameObject.SetActive(true);
        HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)ALDAREX.GameDataMgr.playerData.Fighting[0].heroID);
        UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.UI, (int)heroUnit.id, true);
        UIModelDisplayMgr.Instance.SetTransform(heroUnit.OffsetPos, heroUnit.OffsetRot, UIModelDisplayType.UI, (int)heroUnit.id);
        UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.UI, (int)heroUnit.id, AnimationRunner.AniType.VICTORY);
    }

    void OnBtnRest(GameObject go)
    {
        // The checks run in order, and each shows its error text and stops: boss not yet born, no
        // attacks left (maxAttackNum - attNum <= 0), then the end time reached by server time.
        if (data.nowBossUnit.state == (uint)BossState.Not_Birth)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_MSG, (int)SIMPLE_ERROR.NONE, JSUtil.FormatUIString((uint)40318));
            return;
        }
        if (data.maxAttackNum - data.attNum <= 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_MSG, (int)SIMPLE_ERROR.NONE, JSUtil.FormatUIString((uint)3013));
            return;
        }
        if (data.nowBossUnit.endTime - TimeMgr.serverTime <= 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_MSG, (int)SIMPLE_ERROR.NONE, JSUtil.FormatUIString((uint)500182));
            return;
        }
        MsgCrossCityWar.Instance.ReqAttackBoss((uint)data.nowBossUnit.cfgID);
    }

    void OnBtnBack(GameObject go)
    {
        ALDAREX.GameDataMgr.levelData.ExitCheckPoint();
        // Damage is reset so the next fight starts counting from 0.
        ALDAREX.GameDataMgr.haremData.causeHurt = 0;
    }

    void OnHurtRecordClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHurtRecordFace();
    }
}
