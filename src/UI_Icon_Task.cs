/*
 * Task icon that takes its sprite from the achievement or daily task config, depending on the task
 * kind passed in.
 */
using UnityEngine;

public class UI_Icon_Task : UI_Icon
{
    public new const string NAME = "UI/Share/UI_Icon_Task.prefab";

    private UISprite _icon;
    private UISprite _icon02;

    public override void OnAwake(GameObject GO)
    {
        base.OnAwake(GO);

        _icon = mTransform.Find("Sprite_icon").GetComponent<UISprite>();
        _icon02 = mTransform.Find("Sprite_icon02").GetComponent<UISprite>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _icon = null;
        _icon02 = null;
    }

    public void Initialize(uint _id, TASK_KIND type) {
        base.Initialize(_id);
        // Both sprites get the same icon name; icontype 0 shows the first, 1 shows the second, and
        // any other value hides both. Kinds other than achievement and daily leave the sprites as
        // they were.
        if (type == TASK_KIND.TK_ARCHIEVE) {
            JSCArchievetaskCfg cfg = CfgMgr.Instance.GetArchievetaskCfg((int)UID);
            _icon.spriteName = cfg.icon;
            _icon02.spriteName = cfg.icon;
            _icon.gameObject.SetActive(cfg.icontype == 0);
            _icon02.gameObject.SetActive(cfg.icontype == 1);
        }else if (type == TASK_KIND.TK_DAILY) {
                JSCDailytaskCfg cfg = CfgMgr.Instance.GetDailytaskCfg((int)UID);
                _icon.spriteName = cfg.icon;
                _icon02.spriteName = cfg.icon;
                _icon.gameObject.SetActive(cfg.icontype == 0);
                _icon02.gameObject.SetActive(cfg.icontype == 1);
        }
    }
}
