/*
 * Skill icon. Initialize draws the icon, plus a quality frame chosen by skill type, from the skill
 * config. Optional setters add a level label, a tint and a press-to-show tips popup.
 */
using UnityEngine;

public class UI_Icon_skill : UI_Icon {

    public new const string NAME = "UI/Share/UI_Icon_skill.prefab";

    private UISprite _icon;
    private UISprite _quatily;
    private UILabel _level;

    public override void OnAwake(GameObject GO) {
        base.OnAwake( GO);

        _icon = mTransform.Find("Sprite_icon").GetComponent<UISprite>();
        _quatily = mTransform.Find("Sprite_quitly").GetComponent<UISprite>();
        _level = mTransform.Find("Label_level").GetComponent<UILabel>();
    }

    public override void OnDestroy() {
        base.OnDestroy();
        _icon = null;
        _quatily = null;
        _level = null;
    }

    public override void Initialize (uint _id) {
        base.Initialize(_id);

        JSCSkillCfg cfg = CfgMgr.Instance.GetSkillCfg((int)UID);
        // A missing config is logged and leaves the sprites from any earlier call.
        if(cfg == null) {
            EDebug.Log(EString.EFormat("在skill表中找不到ID：{0}的技能", UID));
            return;
        }
        _icon.spriteName = cfg.icon;
        _quatily.spriteName = GetIconQuatily((SKILL_TYPE)cfg.type);

    }
    /// <summary>
    /// 获取技能图标颜色
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    protected string GetIconQuatily(SKILL_TYPE type) {
        return HeroData.GetSkillIconWaikuang(type);
    }

    public void SetColor(Color c) {
        _icon.color = c;
        _quatily.color = c;
    }

    public void SetShowSkillLv(uint level = 0) {
        // Level 5 shows "Lv5"; 0, the default, clears the label.
        if (level != 0) {
            _level.text = EString.EFormat("Lv{0}", level);
        } else {
            _level.text = "";
        }
    }

    /// <summary>
    /// 设置是否长按弹出Tips
    /// </summary>
    public void SetTipsFace(bool isOpen) {
        // During the guide, the collider and press handler are left unchanged.
        if(ALDAREX.GuideMgr.IsGuide){
                return;
        }
                if (isOpen)
                {
                    _icon.gameObject.GetComponent<BoxCollider>().enabled = true;
                    UIEventListener.Get(_icon.gameObject).onPress = OpenTipsFace;
                }
                else
                {
                    _icon.gameObject.GetComponent<BoxCollider>().enabled = false;
                }
    }

    private void OpenTipsFace(GameObject go, bool state) {
        // Pressing down records the tips type, skill id and icon position in shared prop data,
        // then opens the tips; releasing closes it.
        if (state) {
            ALDAREX.GameDataMgr.propData.curtipsType = TIPS_TYPE.TP_Skill;
            ALDAREX.GameDataMgr.propData.curTipsID = (int)UID;
            ALDAREX.GameDataMgr.propData.curtipsPos = go.transform.position;
            ALDAREX.FaceCenter.OpenPropTipsFace();
        } else {
            ALDAREX.FaceCenter.ClosePropTipsFace();
        }
    }

    private void OnDisable() {
        // Closes the tips so they do not stay open once the icon is hidden.
        ALDAREX.FaceCenter.ClosePropTipsFace();
    }
}
