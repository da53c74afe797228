/*
 * Drives the level-up and star-up page for the beauty currently selected in the shared HaremData,
 * with two tabs that switch between the two sub-pages. OnInit wires the tab buttons, their red
 * points and the two action buttons, and starts loading two atlas prefabs; each atlas that arrives
 * triggers a new portrait lookup. OnOpen captures the selected unit, registers for per-frame
 * updates and the level refresh event, then UpdataOpen fills both tabs and the red hints. A
 * level-up sends a request, and when the refresh event reports success, ZUpdate animates the exp
 * bar across the levels gained. A star-up is locked by isUpStarEnd while two server events play
 * the effects, refresh the page and, after a delay, open a result window.
 */
using UnityEngine;
using System.Collections.Generic;
using CEvent;
using ZMG;
using Ixlarel.Asset;
using UI;

/// <summary>
/// 后宫界面_美女升级升星界面
/// </summary>
public partial class HaremBeautyInfoMdt : MediatorBase<HaremBeautyInfoView>, IZUpdate
{
    /// <summary> 美女界面数据信息 </summary>
    private HaremData                                              data;
    /// <summary> 当前选中美女单位 </summary>
    private HaremBeautyAttUnit                                     unit;
    /// <summary> 当前选中的按钮功能状态 </summary>
    private BeautyToggle                                           nowToggle;
    /// <summary> 下一星设置信息 </summary>
    private JSCBeauty8StarupCfg                                    nextStarCfg;
    /// <summary> 美女晋升item </summary>
    private InstanceIconItem                                       upLvPropItem;
    /// <summary>
    /// Cost icon on the star-up tab; it is created as a beauty icon rather than a goods icon.
    /// </summary>
    private InstanceIconItem                                       upStarPropItem;
    /// <summary>
    /// Handle from the delayed call in LoadUpStarWindow, kept so OnClose can stop the pending
    /// result window.
    /// </summary>
    private uint                                                   delayID;

    /// <summary>
    /// Lock against repeated star-up clicks: it is false from a click until the delayed callback, a
    /// rejected click or OnClose sets it back to true.
    /// </summary>
    private bool                                                   isUpStarEnd = true;

    /// <summary>
    /// Item count sent with the level-up request: the next level's jingyuan_need minus the exp
    /// already held, or -1 at the level cap.
    /// </summary>
    private int                                                    needProp;
    private float                                                  press;
    //界面打开时，所有图集的数组
    public  List<UIAtlas>                                          atlasPrefabList     = new List<UIAtlas>();
    //特效图集名称
    public List<string>                                            atlasNameList       = new List<string>();
    /// <summary>
    /// 按钮标签集合.
    /// </summary>
    private  Dictionary<GameObject, BeautyToggle>                  goToggleDic         = new Dictionary<GameObject, BeautyToggle>();
    /// <summary>
    /// Maps a tab index to that button's red-point child: 0 is the level tab and 1 is the star tab.
    /// </summary>
    private Dictionary<int,GameObject> redPointDic = new Dictionary<int, GameObject>();

    #region UpLvExpAnimation
    /// <summary>
    /// Exp units added per second while the level-up bar animates, set in UpLvEffectZE.
    /// </summary>
    private float                                                  _upgradeSpeed;
    /// <summary>
    /// Level shown by the animated bar; it starts at the level before the request and steps up
    /// toward unit.Lv.
    /// </summary>
    private uint                                                   _beforHeroLv;
    /// <summary>
    /// Exp shown by the animated bar; it starts at patronizeExp before the request.
    /// </summary>
    private float                                                  _beforHeroExp;
    #endregion

    /// <summary>
    /// Whether enough level-up items are held. It is set only by UpdateUpgrade, so that method must
    /// run before isCanUpLevel or OnClickUpLv read it.
    /// </summary>
    private bool isPropFull01 = false;
    /// <summary>
    /// Whether enough beauties are held for the next star. It is set only by UpdateUpStar and read
    /// by isCanUpStar and OnClickUpStar.
    /// </summary>
    private bool isPropFull02 = false;
    private bool _isPlayUpLv = false;
    /// <summary>
    /// Each value equals a button's index in view.buttonArray, because OnInit casts the loop index
    /// to this enum.
    /// </summary>
    public enum BeautyToggle
    {
        Upgrade = 0,
        UpStar,
    }

    /// <summary>
    /// 获取面板UIData数据
    /// </summary>
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.OpenHaremBaeutyInfo); }
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    public override void OnInit()
    {
        //UI适配
        JSUtil.SetAnchor(view.MainBG_go.GetComponent<UIWidget>(), 540, -540, -260, 260, go);
        JSUtil.AddUIAnchorByPixel(view.BG00_go,UIAnchor.Side.Left, new Vector2(95f, -335), go);
        JSUtil.AddUIAnchorByPixel(view.BG01_go, UIAnchor.Side.Right, new Vector2(-88f, -345), go);

        data = ALDAREX.GameDataMgr.haremData;
        upLvPropItem = new InstanceIconItem(view.UpLvprop01_go, IconType.Icon_goods);
        upStarPropItem = new InstanceIconItem(view.StarProp01_go, IconType.Icon_beauty);

        //初始化按钮标签点击事件
        for (int i = 0; i < view.buttonArray.Length; i++)
        {
            // The cast means the button order in the view must match the enum order.
            goToggleDic.Add(view.buttonArray[i], (BeautyToggle)i);
            // Each tab button must have a child named Sprite_redPoint, or this lookup fails during
            // init.
            redPointDic.Add(i, view.buttonArray[i].FindChild("Sprite_redPoint").gameObject);
            UIEventListener.Get(view.buttonArray[i].gameObject).onClick = OnClickToggle;
        }

        atlasNameList.Add("HaremBeautyAtlas01");
        atlasNameList.Add("HaremBeautyAtlas02");
        for (int i = 0; i < atlasNameList.Count; i++)
        {
            // The two loads can finish in any order. Each callback adds its atlas and repeats the
            // portrait lookup, so the portrait gets its atlas as soon as the atlas holding its
            // sprite arrives.
            AssetMgr.LoadAssetAsync(EString.EFormat("Assets/Res/UI/HaremUI/{0}.prefab", atlasNameList[i]), delegate (ABLoadOperation.AssetOperation ao)
            {
                atlasPrefabList.Add(((GameObject)ao.GetAsset()).GetComponent<UIAtlas>());
                // This reads data.beautyUnit instead of unit because the callback can run before
                // OnOpen has set unit.
                UpdateBgIcon(data.beautyUnit);
            });
        }

        UIEventListener.Get(view.Sprite_Patronize_sp.gameObject).onClick = OnClickUpLv;
        UIEventListener.Get(view.Sprite_upStar_sp.gameObject).onClick = OnClickUpStar;
    }

    /// <summary>
    /// 界面打开
    /// </summary>
    public override void OnOpen()
    {
        // The unit is captured on every open, so reopening the page shows whichever beauty the
        // main panel selected last.
        unit = data.beautyUnit;
        // Registers ZUpdate for per-frame calls; the registration is removed only in OnDestroy.
        AllUpdate.AddUpdate(this);
        view.Label_BeaName_txt.text = unit.BeautyName;
        view.Label_beautyStarName_txt.text = unit.BeautyName;
        view.shengji_changtiaoguang_chang_ps.Stop();
        data.SetGrade(view.Sprite_Quality_sp, null, unit.BeautyQuality);
        view.buttonArray[0].GetComponent<UIToggle>().Set(true);
        // Every level refresh event from the server re-renders the level tab and, through
        // UpdateUpgrade, sets nowToggle to Upgrade.
        ZEventCenter.AddEventListener("HAREM_RESFRESHUPLV", UpdateUpgrade);
        UpdataOpen();
    }
    /// <summary>UpdateUpgrade
    /// 变更到进化界面
    /// </summary>
    /// <param name="e"></param>
    void UpdateUpgrade(ZEvent e)
    {
        nowToggle = BeautyToggle.Upgrade;
        JSCBeauty2LvupCfg cfg_NowLv;
        // Level 120 is the cap. Below it, the cost comes from the next level's row.
        if (unit.Lv < 120)
        {
            // The row key is quality * 10000 + next level; for example, quality 3 at level 5 reads
            // row 30006.
            cfg_NowLv = CfgMgr.Instance.GetBeauty2LvupCfg(unit.BeautyQuality * 10000 + (int)unit.Lv + 1);
            PropUnit unit_prop = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)cfg_NowLv.item_id);
            // For example, a need of 100 with 30 exp already held gives needProp 70.
            needProp = cfg_NowLv.jingyuan_need - (int)unit.patronizeExp;

            // The owned count is compared with the remaining need, but the label shows it against
            // the full jingyuan_need.
            isPropFull01 = unit_prop.num >= needProp;

            string s = isPropFull01 ? JSUtil.GetGreenTxt(unit_prop.num.ToString()) : JSUtil.GetRedTxt(unit_prop.num.ToString());
            view.Label_upLvNum_txt.text = EString.EFormat("{0}/{1}", s, cfg_NowLv.jingyuan_need);
        }
        else
        {
            // At the cap the current level's row is read, only so that the cost icon still has an
            // item id.
            cfg_NowLv = CfgMgr.Instance.GetBeauty2LvupCfg(unit.BeautyQuality * 10000 + (int)unit.Lv);
            needProp = -1;
            view.Label_upLvNum_txt.text = "Max";
        }

        view.Label_Introduction_txt.text = unit.cfg.des;
        view.Label_lv_txt.text = JSUtil.FormatUIString(500160, unit.Lv);
        view.Label_NowAtt_txt.text = data.ReturnStingAtt(unit.NowUpgradeAtt);
        view.Label_NexAtt_txt.text = data.ReturnStingAtt(unit.NextUpgradeAtt);
        // PropNeedNum is the denominator of the exp bar.
        RefreshUpgradeExp(unit.patronizeExp, (uint)unit.PropNeedNum);

        upLvPropItem.mTransform.gameObject.SetActive(true);
        // The icon is configured through a callback that captures cfg_NowLv, so it shows the row
        // chosen above.
        upLvPropItem.SetIconType(delegate {
            upLvPropItem.GoodsIcon.Initialize((uint)cfg_NowLv.item_id);
            upLvPropItem.GoodsIcon.SetTipsFace(true);
            upLvPropItem.GoodsIcon.SetName(false);
        });
    }
    void UpdateUpStar()
    {
        nowToggle = BeautyToggle.UpStar;
        // Star 21 is the cap. Below it, the next star's row is read; at the cap, the current one
        // is read.
        if (unit.star < 21)
        {
            // The row key is quality * 1000 + next star; for example, quality 3 at star 4 reads
            // row 3005.
            nextStarCfg = CfgMgr.Instance.GetBeauty8StarupCfg(unit.BeautyQuality * 1000 + unit.star + 1);
        }
        else
        {
            nextStarCfg = CfgMgr.Instance.GetBeauty8StarupCfg(unit.BeautyQuality * 1000 + unit.star);
        }

        view.Label_StarStory_txt.text = unit.cfg.des;
        view.Label_nowStarLv_txt.text = JSUtil.FormatUIString(500162, unit.star);
        view.Label_nextStarLv_txt.text = unit.star >= 21 ? "MAX" : JSUtil.FormatUIString(500163, unit.star + 1);
        view.Label_NowStarAtt_txt.text = data.ReturnStingAtt(unit.NowUpStarAtt);
        view.Label_NextAtt_txt.text = data.ReturnStingAtt(unit.NextUpStarAtt);

        if (unit.star < 21)
        {
            isPropFull02 = unit.StarBeautyNum >= nextStarCfg.need_beauty_num;

            string s = isPropFull02 ? JSUtil.GetGreenTxt(unit.StarBeautyNum.ToString()) : JSUtil.GetRedTxt(unit.StarBeautyNum.ToString());
            view.Label_upStarNum_txt.text = EString.EFormat("{0}/{1}", s, nextStarCfg.need_beauty_num);
        }
        else
        {
            view.Label_upStarNum_txt.text = "Max";
        }

        upStarPropItem.mTransform.gameObject.SetActive(true);
        upStarPropItem.SetIconType(delegate {
            // With no TableId, the beauty icon is left uninitialized.
            if (unit.TableId > 0)
            {
                upStarPropItem.BeautyIcon.Initialize(unit.TableId);
                upStarPropItem.BeautyIcon.SetTipsFace(true);
                upStarPropItem.BeautyIcon.SetSize(130, 150);
            }
        });

        // Refreshes the star row and portrait, since a star-up changes both.
        UpdateMain(null);
    }

    /// <summary>
    /// Shows the sub-page and the selected or unselected tab labels that match nowToggle; callers
    /// must set nowToggle first.
    /// </summary>
    void UpdateBookmarkface()
    {
        view.UpLv_go.SetActive(nowToggle == BeautyToggle.Upgrade);
        view.UpStarLv_go.SetActive(nowToggle == BeautyToggle.UpStar);
        view.Label_GSelected_go.SetActive(nowToggle == BeautyToggle.Upgrade);
        view.Label_GUnselected_go.SetActive(nowToggle != BeautyToggle.Upgrade);
        view.Label_SSelected_go.SetActive(nowToggle == BeautyToggle.UpStar);
        view.Label_SUnselected_go.SetActive(nowToggle != BeautyToggle.UpStar);
    }



    /// <summary>
    /// Draws 21 stars as three tiers of 7, each tier with its own sprite. For example, star 17
    /// shows 3 "star07" stars, star 10 shows 3 red stars, and star 14 shows 7 red stars. The event
    /// argument is not used.
    /// </summary>
    void UpdateMain(ZEvent e)
    {
        if (unit.star > 14)
        {
            for (int i = 0; i < view.starArray.Length; i++)
            {
                view.starArray[i].GetComponent<UISprite>().spriteName = "star07";
                view.starArray[i].SetActive(i < unit.star - 14);
            }
        }
        else if (unit.star > 7)
        {
            for (int i = 0; i < view.starArray.Length; i++)
            {
                view.starArray[i].GetComponent<UISprite>().spriteName = "star(red)";
                view.starArray[i].SetActive(i < unit.star - 7);
            }
        }
        else
        {
            for (int i = 0; i < view.starArray.Length; i++)
            {
                view.starArray[i].GetComponent<UISprite>().spriteName = "star";
                view.starArray[i].SetActive(i < unit.star);
            }
        }

        // The grid is repositioned after the active flags change, so the visible stars are packed
        // together.
        view.Grid_StarLv_go.GetComponent<UIGrid>().Reposition();
        view.Grid_StarLv_go.GetComponent<UIGrid>().repositionNow = true;

        UpdateBgIcon(unit);
    }

    /// <summary>
    /// Relies on isPropFull01 and isPropFull02 having been set by the latest tab updates.
    /// </summary>
    void UpdateRedHint()
    {
        redPointDic[0].SetActive(isCanUpLevel());
        redPointDic[1].SetActive(isCanUpStar());
        view.UpStar_redHint_go.gameObject.SetActive(isCanUpStar());
    }

    /// <summary>
    /// At level 120 the bar is emptied and shows "Max". Otherwise the fill is exp/upExp in float
    /// math; for example, 30/100 gives 0.3.
    /// </summary>
    void RefreshUpgradeExp(uint exp, uint upExp)
    {
        if (unit.Lv == 120)
        {
            view.Sprite_chipNum_sp.fillAmount = 0f;
            view.Label_Exp_txt.text = "Max";
            return;
        }
        view.Label_Exp_txt.text = EString.EFormat("{0}/{1}", exp, upExp);
        view.Sprite_chipNum_sp.fillAmount = 1f * exp / upExp;
    }
    /// <summary>
    /// Sets the sprite name first, then takes the first loaded atlas whose sprite list holds that
    /// name. If no loaded atlas has it, the atlas is left unchanged, and later atlas loads retry
    /// the lookup.
    /// </summary>
    void UpdateBgIcon(HaremBeautyAttUnit unit)
    {
        view.Sprite_beauty_sp.spriteName = unit.beautyImage;
        for (int i = 0; i < atlasPrefabList.Count; i++)
        {
            UISpriteData find = atlasPrefabList[i].spriteList.Find(delegate (UISpriteData sp)
            {
                if (sp.name == unit.beautyImage)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            });
            if (find != null)
            {
                view.Sprite_beauty_sp.atlas = atlasPrefabList[i];
                break;
            }
        }
    }

    /// <summary>
    /// Requires a level below the player's level, below the cap of 120, and enough items.
    /// </summary>
    bool isCanUpLevel()
    {
        if (unit.Lv >= ALDAREX.GameDataMgr.playerData.Level || unit.Lv >= 120 || !isPropFull01)
            return false;

        return true;
    }

    /// <summary>
    /// Requires a star below 21 and enough beauties.
    /// </summary>
    bool isCanUpStar()
    {
        if (unit.star >= 21 || !isPropFull02)
            return false;

        return true;
    }
    #region Main
    /// <summary>
    /// Fills both tabs so that both red hints are correct. UpdateUpStar runs last and leaves
    /// nowToggle as UpStar, while the sub-page shown is the level page chosen by the earlier
    /// UpdateBookmarkface call.
    /// </summary>
    void UpdataOpen()
    {
        nowToggle = BeautyToggle.Upgrade;
        UpdateBookmarkface();
        UpdateMain(null);
        UpdateUpgrade(null);
        UpdateUpStar();
        UpdateRedHint();
    }
    #endregion
    /// <summary>
    /// Toggles the click集体：
    /// </summary>
    /// <param name="go">Go.</param>
    void OnClickToggle(GameObject go)
    {
        // The clicked button is mapped back to its tab through goToggleDic, which was filled in
        // OnInit.
        switch (goToggleDic[go])
        {
            case BeautyToggle.Upgrade:
                UpdateUpgrade(null);
                break;
            case BeautyToggle.UpStar:
                UpdateUpStar();
                break;
        }
        // Runs after the tab update because it reads the nowToggle that update has just set.
        UpdateBookmarkface();
    }

    void OnClickUpLv(GameObject go)
    {
        // The checks run in this order, so the cap message wins over the player-level message,
        // which wins over the missing-items message.
        if (unit.Lv >= 120)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.NOINT_CANT_OP, JSUtil.FormatUIString(2070));
            return;
        }
        else if (unit.Lv >= ALDAREX.GameDataMgr.playerData.Level)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.NOINT_CANT_OP, JSUtil.FormatUIString(500215));
            return;
        }
        else if (!isPropFull01)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.NOINT_CANT_OP,JSUtil.FormatUIString(5443));
            return;
        }

        // A level of 0 starts the animation from level 1.
        _beforHeroLv = unit.Lv == 0 ? 1 : unit.Lv;
        _beforHeroExp = unit.patronizeExp;
        // The listener is added before the request is sent, so the response event reaches it.
        ZEventCenter.AddEventListener("HAREM_RESFRESHUPLV", UpLvEffectZE);
        MsgHarem.Instance.ReqPatronizeBeauty(unit.Id, (uint)needProp);
    }

    void UpLvEffectZE(ZEvent e)
    {
        // The event argument is a success flag. On false the handler returns and stays registered,
        // so a later success still starts the animation.
        if (!(bool)e.arg) return;

        ZEventCenter.RemoveEventListener("HAREM_RESFRESHUPLV", UpLvEffectZE);
        view.shengji_changtiaoguang_chang_ps.Play();
        SoundMgr.PlaySound(234);

        int needTotal = 0;
        // Sums jingyuan_need over the rows from the starting level up to the new level, inclusive.
        // For example, going from 5 to 7 with needs of 100, 120 and 150 gives 370, so the speed is
        // 370 / 0.8 = 462.5 per second.
        for (int i = (int)_beforHeroLv; i <= unit.Lv; i++)
        {
            needTotal += CfgMgr.Instance.GetBeauty2LvupCfg(unit.BeautyQuality * 10000 + i).jingyuan_need;
        }
        _upgradeSpeed = needTotal / 0.8f;
        _isPlayUpLv = true;
        UpdateRedHint();
    }

    /// <summary>
    /// Called each frame by ZUpdate. While the animated level is below the real one, exp grows and
    /// the level steps up once it reaches the next level's need. At the real level, exp grows until
    /// it reaches patronizeExp, and then the values snap to the real ones and the animation stops.
    /// </summary>
    private void PlayUpgradeExpAnimation()
    {
        int need = CfgMgr.Instance.GetBeauty2LvupCfg(unit.BeautyQuality * 10000 + (int)unit.Lv + 1).jingyuan_need;

        if (_beforHeroLv < unit.Lv)
        {
            _beforHeroExp += _upgradeSpeed * Time.deltaTime;

            if (_beforHeroExp >= need)
            {
                _beforHeroLv += 1;
            }
        }
        else if (_beforHeroLv == unit.Lv && _beforHeroExp < unit.patronizeExp)
        {
            _beforHeroExp += _upgradeSpeed * Time.deltaTime;
        }
        else
        {
            _isPlayUpLv = false;
            _beforHeroLv = unit.Lv;
            _beforHeroExp = unit.patronizeExp;
        }
        // The uint casts drop the fractional part of the animated exp.
        RefreshUpgradeExp((uint)_beforHeroExp, (uint)need);
    }

    void OnClickUpStar(GameObject go)
    {
        // Ignores clicks while a star-up is in progress. Every rejected path below sets the lock
        // back to true before returning.
        if (!isUpStarEnd) return;
        isUpStarEnd = false;

        if (unit.star >= 21)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.NOINT_CANT_OP, JSUtil.FormatUIString(500174));
            isUpStarEnd = true;
            return;
        }
        else if (!isPropFull02)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.NOINT_CANT_OP, JSUtil.FormatUIString(5443));
            isUpStarEnd = true;
            return;
        }

        // Both listeners are added before the request: one plays the effects and the other opens
        // the result window.
        ZEventCenter.AddEventListener("HAREM_UPSTAREFFECT", StarEffectZE);
        ZEventCenter.AddEventListener("HAREM_OPENSTARSUCCESS", LoadUpStarWindow);
        MsgHarem.Instance.ReqUpStarBeauty(unit.Id);
    }

    /// <summary>
    /// Plays both star effects, then refreshes the tab and the red hints 0.1 s later. The lock
    /// stays false until LoadUpStarWindow's delayed callback runs.
    /// </summary>
    void StarEffectZE(ZEvent ev)
    {
        ZEventCenter.RemoveEventListener("HAREM_UPSTAREFFECT", StarEffectZE);
        isUpStarEnd = false;
        view.ui_shengxing_ps.Play();
        view.ui_shengxing01_ps.Play();
        BehaviourUtil.DelayCall(0.1f, UpdateUpStar);
        BehaviourUtil.DelayCall(0.1f, UpdateRedHint);
    }

    /// <summary>
    /// After 1 s, releases the lock and opens the star-up result window. The handle is stored so
    /// OnClose can stop the call.
    /// </summary>
    void LoadUpStarWindow(ZEvent ev)
    {
        ZEventCenter.RemoveEventListener("HAREM_OPENSTARSUCCESS", LoadUpStarWindow);
        delayID = BehaviourUtil.DelayCall(1f, delegate
        {
            isUpStarEnd = true;
            ALDAREX.FaceCenter.OpenHaremUpStarWindowFace();
        });
    }

    /// <summary>
    /// 界面关闭
    /// </summary>
    public override void OnClose()
    {
        // Resets the lock so the next open accepts clicks, and stops any pending result window.
        isUpStarEnd = true;
        BehaviourUtil.StopCoroutine(delayID);
        ZEventCenter.RemoveEventListener("HAREM_RESFRESHUPLV", UpdateUpgrade);
        ZEventCenter.RemoveEventListener("HAREM_UPSTAREFFECT", StarEffectZE);
        ZEventCenter.RemoveEventListener("HAREM_OPENSTARSUCCESS", LoadUpStarWindow);
    }

    /// <summary>
    /// 销毁调用
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        data = null;
        unit = null;
        nextStarCfg = null;
        upLvPropItem.Clear();
        upStarPropItem.Clear();
        upLvPropItem = null;
        upStarPropItem = null;
        nowToggle = BeautyToggle.Upgrade;
        // Ends the per-frame ZUpdate calls registered in OnOpen.
        AllUpdate.RemoveUpdate(this);
        atlasPrefabList.Clear();
        atlasNameList.Clear();
        goToggleDic.Clear();
        redPointDic.Clear();
    }

    /// <summary>
    /// Animates only on the level tab, only while the flag is set, and only below level 120,
    /// because the animation reads the row for level + 1.
    /// </summary>
    public void ZUpdate()
    {
        if (nowToggle == BeautyToggle.Upgrade && _isPlayUpLv && unit.Lv < 120)
        {
            PlayUpgradeExpAnimation();
        }
    }
}
