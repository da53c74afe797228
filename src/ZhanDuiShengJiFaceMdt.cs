/*
 * Plays the level-up panel. On open it reads the player's previous and new level and shows the old
 * stamina, energy and level-cap figures. It then slides a panel up and starts a particle effect;
 * 0.7 seconds later it counts each figure up one step per tick toward the new level's values while
 * fading in the next unlock text. The ids of pending delayed calls are kept in fields so OnClose
 * and OnDestroy can stop them. The panel closes itself 3.2 seconds after opening, or earlier when
 * an ON_CLICK_BOX event arrives.
 */
using UnityEngine;
using System;
using CEvent;
using ZMG;

public class ZhanDuiShengJiFaceMdt : UI.MediatorBase<ZhanDuiShengJiFaceView>
{
    /// <summary>
    /// Id of the delayed call that closes the panel 3.2 seconds after setPanel runs; OnClose stops
    /// it.
    /// </summary>
    public uint delayid;
    private int tiLiShangXie;
    private int tiLi;
    private int lvShangXie;
    /// <summary>
    /// Stamina shown as the current value: it starts at the player's present stamina minus the
    /// stamina the previous level's upgrade entry adds, and counts up to the present stamina.
    /// </summary>
    private int dangQianTiLi;
    /// <summary>
    /// Energy shown as the current value: it starts at the player's energy from before the level-up
    /// and counts up to the present energy.
    /// </summary>
    private uint dangQianJingLi;
    private uint lv;
    private uint lastLv;
    /// <summary>
    /// Ids of pending delayed calls: the step that starts the counters, then the stamina, energy
    /// and level counters; zero means nothing is pending. Each counter tick overwrites its id with
    /// the next tick's id, so stopping the stored id ends the whole chain.
    /// </summary>
    private uint aa = 0;
    private uint aa_1 = 0;
    private uint aa_2 = 0;
    private uint aa_3 = 0;

    //动画间隔时长
    private float jieGeShiCheng = 0.01f;


    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.ZhanDuiShengJiFace); }
    }
    public override int needPanelNum
    {
        get { return 1; }
    }

    public override void OnInit()
    {
        JSUtil.SetAnchor(view.mTransform.Find("bg_go/BG").GetComponent<UIWidget>(), 298, -374, -2, 2, go, 2);
    }

    public override void OnDestroy()
    {
        // Stop each pending delayed call before the view is reset, so no callback writes to the
        // view afterwards.
        if (aa != 0)
        {
            BehaviourUtil.StopCoroutine(aa);
            aa = 0;
        }

        if (aa_1 != 0)
        {
            BehaviourUtil.StopCoroutine(aa_1);
            aa_1 = 0;
        }

        if (aa_2 != 0)
        {
            BehaviourUtil.StopCoroutine(aa_2);
            aa_2 = 0;
        }

        if (aa_3 != 0)
        {
            BehaviourUtil.StopCoroutine(aa_3);
            aa_3 = 0;
        }

        // Return the effect objects and the unlock text to their hidden, transparent state so the
        // next opening plays the animation from the start.
        view.sp2_go.gameObject.SetActive(false);
        view.jieSuo_txt.gameObject.SetActive(false);
        view.jieSuo_txt.alpha = 0;
        view.ui_lvsezhixiang_ps.gameObject.SetActive(false);
        view.ui_lvsezhixiang_ps.Stop();
    }

    public override void OnClose()
    {
        // Clears the flag set in OnOpen, then stops the same delayed calls as OnDestroy plus the
        // auto-close call.
        ALDAREX.GameDataMgr.playerData.IsUpLvFaceOpening = false;
        if (aa != 0)
        {
            BehaviourUtil.StopCoroutine(aa);
            aa = 0;
        }

        if (aa_1 != 0)
        {
            BehaviourUtil.StopCoroutine(aa_1);
            aa_1 = 0;
        }

        if (aa_2 != 0)
        {
            BehaviourUtil.StopCoroutine(aa_2);
            aa_2 = 0;
        }

        if (aa_3 != 0)
        {
            BehaviourUtil.StopCoroutine(aa_3);
            aa_3 = 0;
        }

        BehaviourUtil.StopCoroutine(delayid);
        view.sp2_go.gameObject.SetActive(false);
        view.jieSuo_txt.gameObject.SetActive(false);
        view.jieSuo_txt.alpha = 0;
        view.ui_lvsezhixiang_ps.gameObject.SetActive(false);
        view.ui_lvsezhixiang_ps.Stop();
        // Remove the listener added in OnOpen, then announce the close with
        // EV_JIJIANGKAIFANG_UPDATA.
        ZEventCenter.RemoveEventListener("ON_CLICK_BOX", OnClickCloseFace);

        ZEventCenter.DispatchEvent(new ZEvent("EV_JIJIANGKAIFANG_UPDATA"));
    }


    public override void OnOpen()
    {
        SoundMgr.PlaySound(241);
        // Marks the panel as showing and clears the pending level-up flag before building the
        // contents; the click listener is added last.
        ALDAREX.GameDataMgr.playerData.IsUpLvFaceOpening = true;
        ALDAREX.GameDataMgr.playerData.IsUpLv = false;
        view.jieSuo_txt.alpha = 0;
        setPanel();
        ZEventCenter.AddEventListener("ON_CLICK_BOX", OnClickCloseFace);
    }

    private void OnClickCloseFace(CEvent.ZEvent e)
    {
        ALDAREX.FaceCenter.CloseZhanDuiShengJi();
    }

    private void setPanel()
    {
        // lastLv sets the starting figures and lv sets the targets the counters climb to.
        lv = ALDAREX.GameDataMgr.playerData.Level;
        lastLv = ALDAREX.GameDataMgr.playerData.LastLv;
        view.BT_lv_txt.text = JSUtil.FormatUIString(60031);
        view.BT_tiLi_txt.text = JSUtil.FormatUIString(60029);
        view.BT_tiLiShangXie_txt.text = JSUtil.FormatUIString(60028);
        view.BT_lvShangXie_txt.text = JSUtil.FormatUIString(60030);
        tiLiShangXie = CfgMgr.Instance.GetLeadUpgradeCfg((int)lastLv).energy;
        // Example: a present stamina of 120 and an energy_add of 20 for the previous level give a
        // starting value of 100.
        dangQianTiLi = (int) ALDAREX.GameDataMgr.playerData.Tili -
                        CfgMgr.Instance.GetLeadUpgradeCfg((int)lastLv).energy_add;
        dangQianJingLi = ALDAREX.GameDataMgr.playerData.LastJingLi;
        tiLi = CfgMgr.Instance.GetLeadUpgradeCfg((int)lastLv).vigour;
        lvShangXie = (int) lastLv;
        view.tiLiShangXie_txt.text = dangQianTiLi + "/" + tiLiShangXie;
        view.tiLiUp_txt.text = dangQianJingLi + "/" + tiLi;
        view.tiLi_txt.text = dangQianJingLi + "/" + tiLi;
        view.tiLiShangXieUp_txt.text = dangQianTiLi + "/" + tiLiShangXie;
        view.lvShangXie_txt.text = lvShangXie + "";
        view.lvShangXieUp_txt.text = lvShangXie + "";
        view.lv_txt.text = lvShangXie + "";
        view.lvUp_txt.text = lvShangXie + "";
        // Searches upward from the new level for the first upgrade entry with a non-empty
        // function_name and joins its comma-separated names with '、'. A match at the new level
        // itself reads as unlocked now; a later match reads as Lv i, so "A,B" at level 7 gives
        // "Lv7 unlock：A、B". The text stays empty if nothing matches before the loop bound.
        for (var i = (int) lv; i < CfgMgr.Instance.GetLeadUpgradeCfgDic().Count; i++)
        {
            if (CfgMgr.Instance.GetLeadUpgradeCfg(i).function_name != "")
            {
                var str = CfgMgr.Instance.GetLeadUpgradeCfg(i).function_name.Split(',');
                if (i == lv)
                {
                    var str2 = "Function to unlock:";
                    for (var a = 0; a < str.Length; a++)
                    {
                        if (a == 0)
                        {
                            str2 += str[a];
                        }
                        else if (a > 0)
                        {
                            str2 += "、" + str[a];
                        }
                    }

                    view.jieSuo_txt.text = str2;
                    break;
                }
                var str1 = EString.EFormat("Lv{0} unlock：", i);
                for (var j = 0; j < str.Length; j++)
                {
                    if (j == 0)
                    {
                        str1 += str[j];
                    }
                    else if (j > 0)
                    {
                        str1 += "、" + str[j];
                    }
                }

                view.jieSuo_txt.text = str1;
                break;
            }
            view.jieSuo_txt.text = "";
        }


        // Timeline: sp1_go slides from y -140 to 0 over 0.4 s after a 0.1 s delay. When it
        // finishes, the particle effect plays; 0.7 s later sp2_go appears, the three counters
        // start and the unlock text fades from 0 to 1 over 1 s.
        var sw = view.sp1_go.AddComponent<TweenPosition>();
        sw.from = new Vector3(0, -140f);
        sw.to = Vector3.zero;
        sw.duration = 0.4f;
        sw.delay = 0.1f;
        sw.SetOnFinished(() =>
        {
            view.ui_lvsezhixiang_ps.gameObject.SetActive(true);
            view.ui_lvsezhixiang_ps.Play();
            aa = BehaviourUtil.DelayCall(0.7f, () =>
            {
                view.sp2_go.gameObject.SetActive(true);
                SetTiLiShangXie();
                SetTiLi();
                SetLvShangXie();
                view.jieSuo_txt.gameObject.SetActive(true);
                view.jieSuo_txt.alpha = 0;
                var jiesuo = MonoBehaviour_MonoBehaviour.AddComponent<TweenAlpha>(view.jieSuo_txt);
                jiesuo.from = 0;
                jiesuo.to = 1;
                jiesuo.duration = 1f;
                jiesuo.delay = 0.1f;
            });
        });
        // This timer runs independently of the tween chain, so the panel closes 3.2 s after
        // opening whether or not the counters have finished.
        delayid = BehaviourUtil.DelayCall(3.2f, () => { ALDAREX.FaceCenter.CloseZhanDuiShengJi(); });
    }

    private void SetTiLiShangXie()
    {
        // Every jieGeShiCheng seconds, raises the stamina cap toward the new level's energy and
        // the stamina toward the present stamina by one each, then reschedules while either is
        // still below its target. Example: 100/110 to 103/112 takes three ticks, showing 101/111,
        // 102/112, 103/112.
        aa_1 = BehaviourUtil.DelayCall(jieGeShiCheng, () =>
        {
            if (tiLiShangXie != CfgMgr.Instance.GetLeadUpgradeCfg((int) lv).energy)
            {
                tiLiShangXie++;
            }

            if (dangQianTiLi != ALDAREX.GameDataMgr.playerData.Tili)
            {
                dangQianTiLi++;
            }

            view.tiLiShangXieUp_txt.text = dangQianTiLi + "/" + tiLiShangXie;
            if (tiLiShangXie < CfgMgr.Instance.GetLeadUpgradeCfg((int) lv).energy ||
                dangQianTiLi < ALDAREX.GameDataMgr.playerData.Tili)
            {
                SetTiLiShangXie();
            }
        });
    }

    private void SetTiLi()
    {
        // Same stepping as SetTiLiShangXie, for energy: the cap climbs to the new level's vigour
        // and the current value to the player's present energy.
        aa_2 = BehaviourUtil.DelayCall(jieGeShiCheng, () =>
        {
            if (tiLi != CfgMgr.Instance.GetLeadUpgradeCfg((int) lv).vigour)
            {
                tiLi++;
            }

            if (dangQianJingLi != ALDAREX.GameDataMgr.playerData.Jingli)
            {
                dangQianJingLi++;
            }

            view.tiLiUp_txt.text = dangQianJingLi + "/" + tiLi;
            if (tiLi < CfgMgr.Instance.GetLeadUpgradeCfg((int) lv).vigour ||
                dangQianJingLi < ALDAREX.GameDataMgr.playerData.Jingli)
            {
                SetTiLi();
            }
        });
    }

    private void SetLvShangXie()
    {
        // Increments before checking, so lastLv 4 and lv 6 show 5, then 6, and then stop.
        aa_3 = BehaviourUtil.DelayCall(jieGeShiCheng, () =>
        {
            lvShangXie++;
            view.lvShangXieUp_txt.text = lvShangXie + "";
            view.lvUp_txt.text = lvShangXie + "";
            if (lvShangXie < lv)
            {
                SetLvShangXie();
            }
        });
    }
}
