/*
 * Runs one tab for a hero quality group. A hero belongs to this tab when its statue_pinzhi1 minus
 * 1 equals toggleIndex, and the matching heroes supply the tab's unlock level and name. A locked
 * tab shows a dark background with grey text and its unlock level. An unlocked tab shows the
 * selected or unselected sprite and a red dot when any matching hero has a red point not yet
 * clicked. Clicking an unlocked tab marks those heroes as clicked and dispatches
 * EV_ONCLICKBODYTOGGLE with the tab index.
 */
using System.Collections.Generic;
using UnityEngine;
using ZMG;

public class ToggleItem : UI.ItemBase {

    [HideInInspector] public UISprite YeQianBg_sp;            //页签背景
    [HideInInspector] public UILabel YeQianName_txt;        //页签文本 
    public int UnLockLv;
    public int toggleIndex;
    public string toggleName;

    /// <summary>
    /// Background sprite names for the selected and the unselected tab.
    /// </summary>
    private const string onClickYeQianSpName = "zuocebt02";
    private const string dontClickYeQianSpName = "zuocebt01";
    private int lockfontSize = 48;
    private int UnlockfontSize = 74;
    /// <summary>
    /// Grey text at 200 out of 255 on each channel, used for locked tabs.
    /// </summary>
    private Color lockfontColor = new Color(200f / 255f, 200f / 255f, 200f / 255f);
    private Color UnlockfontColor = Color.white;

    private NotifyItem notifyItem;

    private List<GoldenBodyData> heroList;

    public override void OnAwake(GameObject viewGO) {
        base.OnAwake(viewGO);
        YeQianBg_sp = mTransform.Find("YeQianBg_sp").GetComponent<UISprite>();
        YeQianName_txt = mTransform.Find("YeQianName_txt").GetComponent<UILabel>();
        notifyItem = new NotifyItem(mTransform.Find("NotifyPoint_go").gameObject);

        UIEventListener.Get(mTransform.gameObject).onClick = OnClickCurToggleBtn;
    }

    /// <summary>
    /// 页签刷新内容
    /// </summary>
    /// <param name="heroList"></param>
    /// <param name="isOnClick"></param>
    public void UpdateToggleView(List<GoldenBodyData> heroList, bool isOnClick) {
        this.heroList = heroList;
        for (int i = 0; i < heroList.Count; i++) {
            // A statue_pinzhi1 of 1 maps to toggleIndex 0. When several heroes match, the last one
            // sets the level and name; when none match, both keep their earlier values.
            if (heroList[i].cfg.statue_pinzhi1 - 1 == toggleIndex) {
                UnLockLv = heroList[i].cfg.unlock_lv;
                toggleName = heroList[i].cfg.statue_pinzhi1name;
            }
        }
        // The locked branch does not refresh the red dot, so it keeps whatever state it last had.
        if (ALDAREX.GameDataMgr.playerData.Level < UnLockLv) {
            YeQianBg_sp.spriteName = dontClickYeQianSpName;
            YeQianBg_sp.color = Color.black;
            YeQianName_txt.color = lockfontColor;
            YeQianName_txt.fontSize = lockfontSize;
            YeQianName_txt.text = JSUtil.FormatUIString(60298, toggleName, UnLockLv);
        } else {
            YeQianBg_sp.spriteName = isOnClick ? onClickYeQianSpName : dontClickYeQianSpName;
            YeQianBg_sp.color = Color.white;
            YeQianName_txt.color = UnlockfontColor;
            YeQianName_txt.fontSize = UnlockfontSize;
            YeQianName_txt.text = toggleName;
            RefNotfShow();
        }
    }

    public void RefNotfShow() {
        // Hidden first, then shown at the first matching hero with an unclicked red point.
        notifyItem.SetShowState(false);
        for (int i = 0; i < heroList.Count; i++) {
            if ((heroList[i].cfg.statue_pinzhi1 - 1) == toggleIndex) {
                if (heroList[i].isHaveRedPoint && !heroList[i].isOnClickRedPoint) {
                    notifyItem.SetShowState(true);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// 点击当前页签
    /// </summary>
    /// <param name="go"></param>
    public void OnClickCurToggleBtn(GameObject go) {
        // A locked tab shows tip 5489 with the unlock level and dispatches no event.
        if (ALDAREX.GameDataMgr.playerData.Level < UnLockLv) {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.SystemTip, 0, JSUtil.FormatUIString(5489, UnLockLv));
            return;
        }
        for (int i = 0; i < heroList.Count; i++) {
            if ((heroList[i].cfg.statue_pinzhi1 - 1) == toggleIndex) {
                // Marks the red point as clicked, so the next RefNotfShow no longer counts this
                // hero.
                if (heroList[i].isHaveRedPoint) {
                    heroList[i].isOnClickRedPoint = true;
                }
            }
        }
        //通知界面刷新
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_ONCLICKBODYTOGGLE", toggleIndex));
    }

    public override void OnDestroy() {
        base.OnDestroy();
        // Only the widget references are cleared; the notify item and the hero list are left as
        // they are.
        YeQianBg_sp = null;
        YeQianName_txt = null;
    }
}
