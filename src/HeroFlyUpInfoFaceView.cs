/*
 * Holds the info screen's five requirement points and their press tips. On wake it finds the right
 * panel, calls InitData on the secret treasure data, and lists the five point sprites in a fixed
 * order, registering a press handler on each. ReshPointToggle relights all points, then asks the
 * fly-up data whether level, star level, evolve colour, skill level and fragment count are met,
 * marking failed points and storing a title and text per point name. Pressing a point opens the
 * prop tips screen with those texts, and ToggglePlayPS moves an effect onto the first failed
 * point.
 */
using System.Collections.Generic;
using UnityEngine;
using UI;

  public class HeroFlyUpInfoFaceView : HeroFlyUpInfoUIPanel
  {
    public UIPanel rightPanel;
    private uint delayID;
    private HeroFlyUpData flyUpData = null;
    private ActivityUnit curActivity;
    private SecretTreasureData data;
    /// <summary>
    /// Tip texts keyed by point object name, filled by SetToggle and read on press.
    /// </summary>
    private Dictionary<string, string> PointInfoDic = new Dictionary<string, string>();
    private Dictionary<string, string> PointInfoTitleDic = new Dictionary<string, string>();
    /// <summary>
    /// The order of this list decides which failed point ToggglePlayPS picks first.
    /// </summary>
    public List<UISprite> PointTipList = new List<UISprite>();
    public override void OnAwake(GameObject viewGO)
    {
      base.OnAwake(viewGO);
      rightPanel = mTransform.Find("RightPanel_go").GetComponent<UIPanel>();
      flyUpData = ALDAREX.GameDataMgr.heroFlyUpData;


      data = ALDAREX.GameDataMgr.secretTreasureData;
      data.InitData();
      
      if (PointInfoDic != null)
      {
          PointInfoDic.Clear();
      }
      if (PointInfoTitleDic != null)
      {
        PointInfoTitleDic.Clear();
      }

      PointTipList.Add(pointLevel_sp);
      PointTipList.Add(pointStarLevel_sp);
      PointTipList.Add(pointEvolveColor_sp);
      PointTipList.Add(pointSkillLevel_sp);
      PointTipList.Add(pointSuiPianNum_sp);
      RegisterToggleEvent();

    }
    /// <summary>
    /// 注册悬浮要求提示事件
    /// </summary>
    private void RegisterToggleEvent()
    {
      for (int i = 0; i < PointTipList.Count; i++)
      {
        UIEventListener.Get(PointTipList[i].gameObject).onPress = OnPressToggle;
      }
    }
    /// <summary>
    /// 悬浮提示事件
    /// </summary>
    /// <param name="go"></param>
    /// <param name="flag"></param>
    private void OnPressToggle(GameObject go, bool flag)
    {
      curActivity = ALDAREX.GameDataMgr.activityData.GetActivityUnit((int)data.activityID);
      if (flag == true)
      {
        ALDAREX.GameDataMgr.propData.curtipsType = TIPS_TYPE.TP_Info;

        // The indexers need SetToggle to have stored this point's name since the last clear;
        // otherwise they throw KeyNotFoundException.
        ALDAREX.GameDataMgr.propData.tipsStr = PointInfoTitleDic[go.name];
        
        ALDAREX.GameDataMgr.propData.tipsInfoStr = PointInfoDic[go.name];
        ALDAREX.GameDataMgr.propData.curtipsPos = go.transform.Find("Ref_go").transform.position;

      
        ALDAREX.FaceCenter.OpenPropTipsFace();
        // A failed point keeps the 5xingqiu03 sprite; the other points switch to 9xingqiu02 while
        // pressed and back to 9xingqiu01 on release.
        if (go.GetComponent<UISprite>().spriteName == "5xingqiu03")
        {
          return;
        }
        go.GetComponent<UISprite>().spriteName = "9xingqiu02";
      }
      else
      {
        ALDAREX.FaceCenter.ClosePropTipsFace();
        if (go.GetComponent<UISprite>().spriteName == "5xingqiu03")
        {
          return;
        }
        go.GetComponent<UISprite>().spriteName = "9xingqiu01";
      }
      
    }

    public void ReshPointToggle(HeroUnit hero)
    {
      // Clears texts and relights all points before re-evaluating, so marks from a previous hero
      // do not carry over; Add below would throw on a name left in the dictionaries.
      ResetToggle();
      PointInfoDic.Clear();
      PointInfoTitleDic.Clear();
      for (int i = 0; i < PointTipList.Count;i++ )
      {
        SetToggle(PointTipList[i], hero);
      }
    }
    /// <summary>
    /// 设置所有悬浮提醒亮灯
    /// </summary>
    public void ResetToggle()
    {
      PointInfoDic.Clear();
      PointInfoTitleDic.Clear();
      for (int i = 0; i < PointTipList.Count; i++)
      {
        PointTipList[i].spriteName = "9xingqiu01";
      }
    }
    /// <summary>
    /// 设置悬浮要求提示
    /// </summary>
    /// <param name="sprite"></param>
    /// <param name="hero"></param>
    private void SetToggle(UISprite sprite,HeroUnit hero)
    {
      string info = "";
      string infoTitle = "";
      // Chooses the check by object name; a name matching no case still stores an empty title and
      // text.
      switch (sprite.gameObject.name)
      {
        case "pointLevel_sp":
           if (flyUpData.IsLevelOk(hero, out info) == false)
           {
             sprite.spriteName = "5xingqiu03";
           }
          infoTitle = JSUtil.FormatUIString(400019);
           break;
        case "pointStarLevel_sp":
           if (flyUpData.IsStarLevelOk(hero, out info) == false)
           {
             sprite.spriteName = "5xingqiu03";
           }
           infoTitle = JSUtil.FormatUIString(400020);
           break;
        case "pointEvolveColor_sp":
           if (flyUpData.IsEvolveColorOk(hero, out info) == false)
           {
             sprite.spriteName = "5xingqiu03";
           }
           infoTitle = JSUtil.FormatUIString(400021);
           break;
        case "pointSkillLevel_sp":
           if (flyUpData.IsSkillLevelOk(hero, out info) == false)
           {
             sprite.spriteName = "5xingqiu03";
           }
           infoTitle = JSUtil.FormatUIString(400022);
           break;
        case "pointSuiPianNum_sp":
           if (flyUpData.IsSuiPianNumOk(hero, out info) == false)
           {
             sprite.spriteName = "5xingqiu03";
           }
           infoTitle = JSUtil.FormatUIString(400023);
           break;

      }
      //注册
      PointInfoDic.Add(sprite.transform.name, info);
      PointInfoTitleDic.Add(sprite.transform.name, infoTitle);
    }

    public void ToggglePlayPS()
    {
      UI_shenjiang_feisheng_boom_ps.gameObject.SetActive(false);
      for (int i = 0; i < PointTipList.Count; i++)
      {
        // Stops at the first failed point in list order, for example star level before skill
        // level; with none failed the effect stays hidden.
        if (PointTipList[i].spriteName == "5xingqiu03")      
        {
          UI_shenjiang_feisheng_boom_ps.transform.position = PointTipList[i].transform.position;
          UI_shenjiang_feisheng_boom_ps.gameObject.SetActive(true);
          return;
        }
      }
    }
    public override void OnDestroy()
    {
      base.OnDestroy();
      rightPanel = null;
      if (PointTipList != null)
      {
        PointTipList.Clear();
      }
      flyUpData = null;
      if (PointInfoDic != null)
      {
        PointInfoDic.Clear();
      }
      curActivity = null;
      data = null;
      if (PointInfoTitleDic != null)
      {
        PointInfoTitleDic.Clear();
      }
    }
  }
