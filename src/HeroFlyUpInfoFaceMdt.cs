/*
 * Drives the hero fly-up info screen. On open it binds the model texture, fills the requirement
 * points, loads the hero model, shows type, attributes, skills and fragment count, and subscribes
 * to five fly-up events that close removes again. The Look button toggles between the current hero
 * and the new hero named in its god-hero config, reloading the model and info each time. The
 * level-up button either slides the side panels away and opens the confirm screen after a short
 * delay, or, when conditions fail, flashes the first unmet point and opens the detail screen.
 * Skill icons come from a wrap content whose children are mapped once in OnInit, and the shared
 * skills list feeds its item callback.
 */
using System;
using System.Collections.Generic;
using UI;
using CEvent;
using UnityEngine;

  public  class HeroFlyUpInfoFaceMdt : MediatorBase<HeroFlyUpInfoFaceView>
  {
    
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.HeroFlyUpInfoFace); } }
    public override int needPanelNum
    {
      get
      {
        return 2;
      }
    }
    
    /// <summary>
    /// Maps each child object of the skill wrap to its icon item; the wrap callback looks items up
    /// by the recycled object, so every child must be registered before the list is shown.
    /// </summary>
    private Dictionary<GameObject, InstanceIconItem> SkillDic = new Dictionary<GameObject, InstanceIconItem>();
    /// <summary>
    /// Skill configs of the hero on display, rebuilt by UpdateInfoShow; its count sets the wrap's
    /// index range and hides the unused children.
    /// </summary>
    private List<JSCSkillCfg> skills = new List<JSCSkillCfg>();
    private bool IsChangeMainUIFlag = false;
    /// <summary>
    /// Handle of the pending delayed call; both OnLevelUpClick and PlayyPS write it, and OnClose
    /// stops whichever one was stored last.
    /// </summary>
    private uint delayID;
    /// <summary>
    /// Fragment icon under SuiPian_go, created in OnInit and filled by UpdateInfoShow.
    /// </summary>
    private InstanceIconItem SuiPian;
    private HeroFlyUpData heroFlyUpData = null;
    /// <summary>
    /// Hero passed in by SetData; the fly-up target and every new-hero lookup are derived from its
    /// id.
    /// </summary>
    private HeroUnit currentHero = null;
    /// <summary>
    /// 是否处于查看状态 如果不在，右侧按钮显示为返回原始状态
    /// </summary>
    bool IsLook = true;
    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="datas">
    /// datas[0]heroData
    /// </param>
    public override void SetData(params object[] datas)
    {
      base.SetData(datas);
      // The cast yields null for an argument that is not a HeroUnit, and OnOpen reads the hero
      // without a null check, so callers must pass a HeroUnit first.
      currentHero = datas[0] as HeroUnit;
    }
    /// <summary>
    /// 关闭界面
    /// </summary>
    public override void OnClose()
    {
      // Stops the pending delayed call so it cannot fire after the screen has closed, such as the
      // confirm screen opening.
      BehaviourUtil.StopCoroutine(delayID);
      //释放模型
      view.Texture_hero_fbx.UnBind();
      // Returns to look mode and the default button label, so the next open starts on the current
      // hero.
      IsLook = true;
      if (skills != null)
        skills.Clear();
      // Restores the widgets hidden by ChangeFace and snaps both side panels back to their tween
      // start.
      FaceReset();
      view.LookBtnName_txt.text = JSUtil.FormatUIString(400002);
      // Removes the same five handlers OnOpen adds; a handler added there but not removed here
      // would stay registered after close.
      CEvent.ZEventCenter.RemoveEventListener("EV_HeroFlyUpFaceReOpen", HeroFlyUpFaceReOpen);
      CEvent.ZEventCenter.RemoveEventListener("EV_HeroFlyIsChangeMainUI", SetChangeMainUIFlag);
      CEvent.ZEventCenter.RemoveEventListener("EV_HeroFlyShowName", ShowHeroName);
      CEvent.ZEventCenter.RemoveEventListener("EV_HeroFlyPlayyPS", PlayyPS);
      CEvent.ZEventCenter.RemoveEventListener("EV_HeroFlyChangeModel", ChangeModel);
      
      ALDAREX.GameDataMgr.propData.IsAllowShowHeroModel = true;
      IsChangeMainUIFlag = false;
      // Clears the point tip texts and relights every point; OnOpen refills them through
      // ReshPointToggle.
      view.ResetToggle();
    }
    /// <summary>
    ///打开界面
    /// </summary>
    public override void OnOpen()
    {
      // Puts the right panel one level and the skill scroll panel two levels above this view, so
      // skill icons draw over the right panel.
      view.rightPanel.depth = view.depth + 1;
      view.SkillPanel_scl.GetComponent<UIPanel>().depth = view.depth + 2;
      //创建模型
      view.Texture_hero_fbx.Bind();
      // All three particle effects start hidden; later clicks and events switch them on.
      view.jiuguan_chouka_ss_ps.gameObject.SetActive(false);
      view.wujiangchange_ps.gameObject.SetActive(false);
      view.UI_shenjiang_feisheng_boom_ps.gameObject.SetActive(false);
      // The point texts must be filled before a point can be pressed, because the press handler
      // reads them by object name.
      view.ReshPointToggle(currentHero);
      CreateHeroModel(currentHero);
      UpdateInfoShow(currentHero);
      
      CEvent.ZEventCenter.AddEventListener("EV_HeroFlyUpFaceReOpen", HeroFlyUpFaceReOpen);
      CEvent.ZEventCenter.AddEventListener("EV_HeroFlyIsChangeMainUI", SetChangeMainUIFlag);
      CEvent.ZEventCenter.AddEventListener("EV_HeroFlyShowName", ShowHeroName);
      CEvent.ZEventCenter.AddEventListener("EV_HeroFlyPlayyPS", PlayyPS);
      CEvent.ZEventCenter.AddEventListener("EV_HeroFlyChangeModel", ChangeModel);
    }

    private void JustTest()
    {
      HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(1001);
      JSCGodHeroCfg cfg = CfgMgr.Instance.GetGodHeroCfg((int)hero.id);
      hero.lv = 99;
      hero.starLevel = 8;
      hero.quatily = HERO_EVOLVE_LEVEL.HERO_EVOLVE_BLACK_FIVE;
      for (int i = 0; i < hero.skillList.Count; i++)
      {
        if (hero.skillList[i].cfg.type == 1 || hero.skillList[i].cfg.type == 0 || hero.skillList[i].cfg.type == 5)
        {
          hero.skillList[i].level = (uint)cfg.need_skilllv;
        }
      }
    }

  

    /// <summary>
    /// 初始化
    /// </summary>
    public override void OnInit()
    {
      // Created once per mediator; UpdateInfoShow later fills it through SetIconType.
      SuiPian = new InstanceIconItem(view.SuiPian_go.transform,IconType.Icon_goods);
      // Maps the wrap children before any UpdateInfoShow, whose wrap callback reads SkillDic.
      CreateHeroSkillDic();
      heroFlyUpData = ALDAREX.GameDataMgr.heroFlyUpData;
      UIEventListener.Get(view.Look_sp.gameObject).onClick = OnLookClick;
      UIEventListener.Get(view.LevelUp_btn.gameObject).onClick = OnLevelUpClick;
    }
    /// <summary>
    /// 释放
    /// </summary>
    public override void OnDestroy()
    {
      // 基类的销毁必须加上
      base.OnDestroy();
      currentHero = null;
      heroFlyUpData = null;
      if (skills != null)
        skills.Clear();
      if (SkillDic != null)
      {
        ItemBase.ClearItemBase<InstanceIconItem>(SkillDic);
        SkillDic.Clear();
      }
      if(SuiPian != null)
        SuiPian.Clear();
    }
    /// <summary>
    /// 创建技能显示字典 目的为 提升层级
    /// </summary>
    private void CreateHeroSkillDic()
    {
      ItemBase.ClearItemBase<InstanceIconItem>(SkillDic);
      for (int i = 0; i < view.SkillWarp_warp.transform.childCount; i++)
      {
        InstanceIconItem item = new InstanceIconItem(view.SkillWarp_warp.transform.GetChild(i), IconType.Icon_skill);
        SkillDic.Add(view.SkillWarp_warp.transform.GetChild(i).gameObject, item);
      }
    }
    /// <summary>
    /// 创建模型
    /// </summary>
    /// <param name="hero"></param>
    private void CreateHeroModel(HeroUnit hero)
    {
      
      // Loading finishes asynchronously; the callback applies shader, transform, spin and
      // animations only once the model exists.
      UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.HeroFlyUp, (int)hero.id, () => { LoadModelFinish(hero); });
    }

    private void LoadModelFinish(HeroUnit hero)
    {
      UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.HeroFlyUp, (int)hero.id,true);
      UIModelDisplayMgr.Instance.SetTransform(hero.OffsetPos, hero.OffsetRot, UIModelDisplayType.HeroFlyUp, (int)hero.id);
      UIModelDisplayMgr.Instance.RelationSpin(view.Texture_hero_fbx.transform.GetComponent<SpinWithMouse>(), UIModelDisplayType.HeroFlyUp, (int)hero.id);
      // Drag plays first; PlayModelAnimationIdel switches to Idle only while Drag is still
      // running.
      UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.HeroFlyUp, (int)hero.id, AnimationRunner.AniType.Drag);
      PlayModelAnimationIdel(hero);
    }
     
    /// <summary>
    /// 查看按钮
    /// </summary>
    /// <param name="go"></param>
    private void OnLookClick(GameObject go)
    {
      // Each click flips the mode: true shows the current hero, false previews the new hero from
      // the god-hero config.
      IsLook = !IsLook;
      view.wujiangchange_ps.gameObject.SetActive(false);
      if (IsLook)
      {
          view.LookBtnName_txt.text = JSUtil.FormatUIString(400002);
          CreateHeroModel(currentHero);
          UpdateInfoShow(currentHero);
      }
      else
      {
        view.LookBtnName_txt.text = JSUtil.FormatUIString(400003);
         // Looks up the player's unit for the new_hero id in the current hero's god-hero config
         // and shows that unit.
         HeroUnit newHero = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)CfgMgr.Instance.GetGodHeroCfg((int)currentHero.id).new_hero);
         
        CreateHeroModel(newHero);
        UpdateInfoShow(newHero);
      }

    }
    /// <summary>
    /// 升级按钮
    /// </summary>
    /// <param name="go"></param>
    private void OnLevelUpClick(GameObject go)
    {
       // IsCanFlyUp is called with true as its second argument; on success the screen is reset to
       // the current hero before leaving.
       if (heroFlyUpData.IsCanFlyUp(currentHero.id,true))
       {
         CreateHeroModel(currentHero);
         UpdateInfoShow(currentHero);
        // 恢复初始角度
          view.Texture_hero_fbx.GetComponent<SpinWithMouse>().target.localRotation = Quaternion.identity;
        
         view.LookBtnName_txt.text = JSUtil.FormatUIString(400002);
         IsLook = true;
         // Hides the info widgets and plays the side panel tweens forward; the
         // EV_HeroFlyUpFaceReOpen event can bring them back.
         ChangeFace(false);
         // Opens the confirm screen 0.3 seconds after the tweens start; the stored handle lets
         // OnClose cancel it.
         delayID = BehaviourUtil.DelayCall(0.3f,() => {ALDAREX.FaceCenter.OpenHeroFlyUpQueRenFace(currentHero);});  
       
         
       }
       else
       {
         // Only when FiveConfitionIsOK is false does the click flash the first unmet point and
         // open the detail screen; otherwise it does nothing more.
         if (!ALDAREX.GameDataMgr.heroFlyUpData.FiveConfitionIsOK(currentHero))
         {
           view.ToggglePlayPS();
           ALDAREX.FaceCenter.OpenHeroFlyDetalInfoFace(currentHero);
         }
       }

    }

    private void OnClickModel(GameObject go)
    {
    }

    private void UpdateInfoShow(HeroUnit hero)
    {
      // Records the displayed hero as the selected one, so toggling Look switches the selection to
      // the new hero and back.
      ALDAREX.GameDataMgr.heroData.CurSeleteHeroId = hero.id;
      view.TypeTxt_sp.spriteName = HeroData.GetHeroType(hero.HeroType);
      view.type_sp.spriteName = HeroData.GetHeroElement(hero.HeroElement);
      view.TypeValue_txt.text = hero.NameQty;
      view.ShuXingValue_txt.text = HeroShuXingValueCal(hero);
      //设置技能信息
      skills.Clear();
      // Keeps only skills of config type 0, 1 or 5, in the hero's list order.
      for (int i = 0; i < hero.skillList.Count; i++)
      {
        SkillData skill = hero.skillList[i];
        if (skill.cfg.type == 0 || skill.cfg.type == 1 || skill.cfg.type == 5)
        {
          skills.Add(skill.cfg);
        }
      }
      view.SkillWarp_warp.onInitializeItem = HeroFlySkillItemRefreshEquip;
      // The index range runs from -(count-1) up to 0 in one column; with 3 skills minIndex is -2,
      // so real indices 0, -1 and -2 map to skills 0, 1 and 2 after Abs in the item callback.
      view.SkillWarp_warp.minIndex = -(Mathf.CeilToInt(skills.Count) - 1);
      view.SkillWarp_warp.LieShu = 1;
      view.SkillWarp_warp.maxIndex = 0;
      view.SkillWarp_warp.enabled = true;
      view.SkillWarp_warp.cullContent = false;
      // Re-runs onInitializeItem for the wrap children and scrolls the skill panel back to its
      // start.
      view.SkillWarp_warp.ResetAllItemAndResetPositions();
      view.SkillPanel_scl.ResetPosition();
      //设置碎片显示
      if(hero.id == (uint)CfgMgr.Instance.GetGodHeroCfg((int)currentHero.id).new_hero)
        return;
      JSCGodHeroCfg heroCfg = CfgMgr.Instance.GetGodHeroCfg((int)hero.id);
      // Requests the icon unless it is still loading with no icon built yet.
      if (SuiPian.GoodsIcon != null || SuiPian.IsIconLoading == false)
      {
        SuiPian.SetIconType(() =>
              {              
                    // SetColor receives true only when at least one fragment is owned.
                    int ownNum = (int)ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)CfgMgr.Instance.GetGodHeroCfg((int)hero.id).need_itemid, (uint)GOODS_TYPE.FRAG).num;//碎片数量
                    SuiPian.GoodsIcon.Initialize((uint)CfgMgr.Instance.GetGodHeroCfg((int)hero.id).need_itemid);
                    SuiPian.GoodsIcon.SetColor(ownNum > 0 ? true : false);
                    SuiPian.GoodsIcon.SetTipsFace(true);
              });
      }
  
      // A missing prop counts as zero owned.
      PropUnit prop = ALDAREX.GameDataMgr.propData.GetPropUnit((uint)heroCfg.need_itemid);
      uint ownedCount = prop == null ? 0 : prop.num;
      int tipLevel = 0;
      // Level 6 when short and 2 when enough; for example, 30 owned of 50 needed shows 30/50 at
      // level 6, and 50 of 50 shows at level 2.
      if (ownedCount < heroCfg.item_num)
      {
        tipLevel = 6;
      }
      else
      {
        tipLevel = 2 ;
      }
      view.SuiPianValue_txt.text = JSUtil.GetColorTxt(EString.EFormat("{0}/{1}", ownedCount, heroCfg.item_num),tipLevel);
    }

    private void HeroFlySkillItemRefreshEquip(GameObject go ,int wrapIndex,int realIndex)
    {
      // With minIndex negative and maxIndex 0, realIndex is zero or negative, so Abs turns it into
      // the skill position.
      int realindex = Mathf.Abs(realIndex);
      InstanceIconItem item = SkillDic[go];
      // Hides wrap children beyond the skill count, for example the fourth child when only three
      // skills qualify.
      if (realindex >= skills.Count)
      {
        go.SetActive(false);
        return;
      }
      if (!go.activeSelf)
      {
        go.SetActive(true);
      }
      // A null config or an id of 0 leaves the slot visible with no skill set.
      item.SetIconType(() =>
                {
                  item.mTransform.gameObject.SetActive(true);
                  if (skills[realindex] != null && skills[realindex].id != 0)
                  {
                    item.SkillIcon.Initialize((uint)skills[realindex].id);
                    item.SkillIcon.SetTipsFace(true);
                  }
                });
    }

    /// <summary>
    /// 计算显示属性
    /// </summary>
    /// <param name="hero"></param>
    /// <returns></returns>
    private string HeroShuXingValueCal(HeroUnit hero)
    {
      
      string ValueStr = null;
      // Each line is floor(4 × (intelligence − 12) × add value) for attack, HP, physical and magic
      // defence, joined by newlines; the new hero reads upgrade config 1, the current hero its own
      // upgrade config. For example, intelligence 20 and attack_add 1.5 give floor(4 × 8 × 1.5) =
      // 48.
      if (hero.id == (uint)CfgMgr.Instance.GetGodHeroCfg((int)currentHero.id).new_hero)
      {
        ValueStr = Mathf.FloorToInt(4 * (CfgMgr.Instance.GetHerosCfg((int)hero.id).intelligence - 12) * hero.GetHeroUpgraeCfg(1).attack_add) + "\n"
          + Mathf.FloorToInt(4 * (CfgMgr.Instance.GetHerosCfg((int)hero.id).intelligence - 12) * hero.GetHeroUpgraeCfg(1).hp_add) + "\n"
                + Mathf.FloorToInt(4 * (CfgMgr.Instance.GetHerosCfg((int)hero.id).intelligence - 12) * hero.GetHeroUpgraeCfg(1).phy_def_add) + "\n"
                + Mathf.FloorToInt(4 * (CfgMgr.Instance.GetHerosCfg((int)hero.id).intelligence - 12) * hero.GetHeroUpgraeCfg(1).mag_def_add);
      }else
      {
        ValueStr = Mathf.FloorToInt(4 * (CfgMgr.Instance.GetHerosCfg((int)hero.id).intelligence - 12) * hero.HeroUpgradeCfg.attack_add) + "\n"
        + Mathf.FloorToInt(4 * (CfgMgr.Instance.GetHerosCfg((int)hero.id).intelligence - 12) * hero.HeroUpgradeCfg.hp_add) + "\n"
              + Mathf.FloorToInt(4 * (CfgMgr.Instance.GetHerosCfg((int)hero.id).intelligence - 12) * hero.HeroUpgradeCfg.phy_def_add) + "\n"
              + Mathf.FloorToInt(4 * (CfgMgr.Instance.GetHerosCfg((int)hero.id).intelligence - 12) * hero.HeroUpgradeCfg.mag_def_add);
      }
      return ValueStr;
    }
    /// <summary>
    /// 改变界面显示
    /// </summary>
    private void ChangeFace(bool IsBack)
    {
      // IsBack true shows the info widgets and plays the side tweens in reverse to bring the
      // panels back; false hides the widgets and plays the tweens forward.
      view.Tip_txt.gameObject.SetActive(IsBack);
      view.Look_sp.gameObject.SetActive(IsBack);
      view.type_sp.gameObject.SetActive(IsBack);
      view.TypeTxt_sp.gameObject.SetActive(IsBack);
      view.TypeValue_txt.gameObject.SetActive(IsBack);
      view.PointTip_go.SetActive(IsBack);
      view.UI_shenjiang_feisheng_di_ps.gameObject.SetActive(IsBack);
      // The name background is hidden either way; only ShowHeroName turns it on.
      view.NameBG_go.SetActive(false);
      if (IsBack)
      {
         view.LeftPanel_go.GetComponent<TweenPosition>().PlayReverse();
         view.RightPanel_go.GetComponent<TweenPosition>().PlayReverse();
      }
      else
      {
        view.LeftPanel_go.GetComponent<TweenPosition>().PlayForward();
        view.RightPanel_go.GetComponent<TweenPosition>().PlayForward();
      }
    }

    /// <summary>
    /// 开门动画后播放默认动画
    /// </summary>
    /// <param name="hero"></param>
    private void PlayModelAnimationIdel(HeroUnit hero)
    {
      AnimationRunner runner = UIModelDisplayMgr.Instance.GetCurModelAnimation(UIModelDisplayType.HeroFlyUp, (int)hero.id);        
      // Only while Drag is still the running animation does it switch to Idle, play the hero's
      // voice line when the config id is non-zero, and call PlayTake001Effect with 100.
      if (null != runner && runner.IsPlay(AnimationRunner.AniType.Drag))
      {
        UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.HeroFlyUp, (int)hero.id, AnimationRunner.AniType.Idle);
        if (hero.config.line != 0)
        {
          ZMG.SoundMgr.PlaySound(hero.config.line);
        }
        ALDAREX.GameDataMgr.heroData.PlayTake001Effect((int)hero.id, view.Texture_hero_fbx.gameObject, 100);
      }
    }

    private void FaceReset()
    {
      view.Tip_txt.gameObject.SetActive(true);
      view.Look_sp.gameObject.SetActive(true);
      view.type_sp.gameObject.SetActive(true);
      view.TypeTxt_sp.gameObject.SetActive(true);
      view.TypeValue_txt.gameObject.SetActive(true);
      view.PointTip_go.SetActive(true);
      view.NameBG_go.SetActive(false);
      view.LeftPanel_go.GetComponent<TweenPosition>().ResetToBeginning();
      view.RightPanel_go.GetComponent<TweenPosition>().ResetToBeginning();
      // Returns both panels to their tween start positions, which ChangeFace(false) had moved them
      // away from.
      view.LeftPanel_go.transform.localPosition = view.LeftPanel_go.GetComponent<TweenPosition>().from;
      view.RightPanel_go.transform.localPosition = view.RightPanel_go.GetComponent<TweenPosition>().from;
    }
    /// <summary>
    /// 重新打开界面事件
    /// </summary>
    private void HeroFlyUpFaceReOpen(CEvent.ZEvent ev)
    {
      // ev.arg must be a bool: true brings the info widgets and panels back, false slides them
      // away.
      ChangeFace((bool)ev.arg);
    }
    /// <summary>
    /// 设置流程标记
    /// </summary>
    /// <param name="ev"></param>
    private void SetChangeMainUIFlag(CEvent.ZEvent ev)
    {
      // ev.arg must be a bool; OnClose resets the flag to false.
      IsChangeMainUIFlag = (bool)ev.arg;
    }
    /// <summary>
    /// 显示名字
    /// </summary>
    /// <param name="ev"></param>
    private void ShowHeroName(CEvent.ZEvent ev)
    {
      view.NameBG_go.SetActive(true);
      // Shows the name sprite of the new hero, not of currentHero.
      HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)CfgMgr.Instance.GetGodHeroCfg((int)currentHero.id).new_hero);
      view.HeroName_sp.spriteName = hero.config.heroshow;
      view.HeroName_sp.MakePixelPerfect();
    }
    /// <summary>
    /// 播放爆炸动画
    /// </summary>
    /// <param name="ev"></param>
    private void PlayyPS(CEvent.ZEvent ev)
    {
      // Hides the model and shows the mask and effect; the mask hides again 2 seconds later, while
      // the model stays hidden until ChangeModel shows it.
      ZMG.SoundMgr.PlaySound(238);
      view.Texture_hero_fbx.gameObject.SetActive(false);
      view.zhezhao_go.SetActive(true);  
      view.jiuguan_chouka_ss_ps.gameObject.SetActive(true);    
      delayID = BehaviourUtil.DelayCall(2, () =>
      {
        view.zhezhao_go.SetActive(false);
      });
    }
    /// <summary>
    /// 修改显示模型
    /// </summary>
    /// <param name="ev"></param>
    private void ChangeModel(CEvent.ZEvent ev)
    {
      // Shows the model again and loads the new hero into the same display slot type.
      HeroUnit newHero = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)CfgMgr.Instance.GetGodHeroCfg((int)currentHero.id).new_hero);
      view.Texture_hero_fbx.gameObject.SetActive(true);
      CreateHeroModel(newHero);
    }
  }
