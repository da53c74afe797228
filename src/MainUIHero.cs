/*
 * Shows the hero model for one lineup slot on the main UI. Refresh reads that slot's hero id. With
 * no model it loads one asynchronously; with a different id it clears the old one first; with the
 * same id it only updates the rotation and info-panel position. CreateHeroModel builds the model
 * and its info panel when the load completes, and ClearHeroInfo destroys both. IsHaving counts a
 * hero as shown only when its data, panel and model all exist.
 */
using System;
using UnityEngine;
using static Ixlarel.Asset.ABLoadOperation;

/// <summary>
/// 游戏主界面中英雄模型显示逻辑
/// </summary>
public class MainUIHero : UI.ItemBase {
  /// <summary>
  /// 上阵英雄阵位
  /// </summary>
  public int HeroIndex;

  /// <summary>
  /// 英雄数据
  /// </summary>
  HeroUnit      heroData;
  /// <summary>
  /// 英雄模型阴影
  /// </summary>
  FS_ShadowSimple shadowSimple;
  /// <summary>
  /// 英雄血条逻辑对象
  /// </summary>
  MainUIHeroInfo  heroUIPanel;
  /// <summary>
  /// 英雄模型动画管理对象
  /// </summary>
  AnimationRunner heroAniRun;
  /// <summary>
  /// 英雄模型对象
  /// </summary>
  GameObject      objHeroModel;

  public override void OnAwake(GameObject viewGO) {
    base.OnAwake(viewGO);
  }
  /// <summary>
  /// 释放资源
  /// </summary>
  public override void OnDestroy() {
    base.OnDestroy();
    ClearHeroInfo();
  }

  /// <summary>
  /// 更新、刷新数据
  /// </summary>
  public void Refresh(int index) {
    HeroIndex=index;
    int fightheroid=ALDAREX.GameDataMgr.playerData.Fighting[HeroIndex].heroID;
    // A hero id of zero or less means the slot is empty, so everything is cleared.
    if (fightheroid>0) {
      if (IsHaving&&fightheroid!=(long)heroData.id) {
        ClearHeroInfo();
      }
      // While a load is pending the panel is still null, so IsHaving stays false and a new Refresh
      // starts another load.
      if (!IsHaving) {
        heroData=ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)fightheroid);
        Ixlarel.Asset.AssetMgr.LoadAssetAsync("CombatUnit/"+heroData.ResourcesName+".prefab",CreateHeroModel);
      } else {
        objHeroModel.transform.localRotation=Quaternion.Euler(heroData.OffsetRot);
        Vector3 postion=UI3DWidgetMgr.WorldToNgui(mTransform.position);
        // Keeps the projected x and z but replaces y with a fixed value.
        postion=new Vector3(postion.x ,1000.28f,postion.z);
        heroUIPanel.UpdatePanel(heroData.id,objHeroModel,postion);
      }
    } else {
      ClearHeroInfo();
    }
  }
  #region 英雄模型

  /// <summary>
  /// 生成英雄模型
  /// </summary>
  void CreateHeroModel(AssetOperation ao) {
    // If heroData was cleared, or mTransform is null, before the load finished, nothing is built.
    if (null==mTransform||null==heroData) {
      return;
    }
    // Any panel or model left from an earlier load is destroyed first, so overlapping loads leave
    // only one of each.
    if (heroUIPanel!=null) {
      heroUIPanel.OnDestroy();
      heroUIPanel = null;
    }

    if (null!=objHeroModel) {
      GameObject.Destroy(objHeroModel);
      objHeroModel=null;
    }
    objHeroModel=GameObject_Instantiate.Instantiate((GameObject)ao.GetAsset());
    GameObject_Hierarchy.ChangeParent(objHeroModel,this.gameObject,true);
    BoxCollider boxCollider=objHeroModel.GetComponent<BoxCollider>();
    // The model's collider is switched off if it has one.
    if (null!=boxCollider) {
      boxCollider.enabled=false;
    }

    objHeroModel.transform.localRotation=Quaternion.Euler(heroData.OffsetRot);

    heroAniRun=objHeroModel.GetComponent<AnimationRunner>();
    // The model starts in composite mode playing Idle.
    heroAniRun.aniState=AnimationRunner.AniState.Composite;
    heroAniRun.Play(AnimationRunner.AniType.Idle,0f);
    shadowSimple=objHeroModel.GetComponent<FS_ShadowSimple>();
    shadowSimple.shadowHoverHeight=heroData.Shadow_hover;
    shadowSimple.girth=heroData.Shadow_size;
    JSUtil.ChangeShader(objHeroModel,heroData.UIShowColor,false);

    // The info panel is parented to the main UI rather than to this object, so ClearHeroInfo must
    // destroy it separately.
    GameObject objHeroModelInfo=GameObject_Instantiate.Instantiate(Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>("UI/MainUI/MainUIheroInfo.prefab"));
    GameObject_Hierarchy.ChangeParent(objHeroModelInfo,ALDAREX.ShowAnimMgr.GetMainUI(),true);
    Vector3 postion=UI3DWidgetMgr.WorldToNgui(mTransform.position);
    postion=new Vector3(postion.x ,1000.28f,postion.z);
    heroUIPanel=new MainUIHeroInfo();
    heroUIPanel.OnAwake(objHeroModelInfo);
    heroUIPanel.UpdatePanel(heroData.id,objHeroModel,postion);
  }

  /// <summary>
  /// 清理英雄模型对象
  /// </summary>
  void ClearHeroInfo() {
    // Besides the references, this also resets HeroIndex to 0.
    HeroIndex=0;
    heroData=null;
    shadowSimple=null;
    heroAniRun=null;
    if (heroUIPanel!=null) {
      heroUIPanel.OnDestroy();
      heroUIPanel=null;
    }

    if (null!=objHeroModel) {
      UnityEngine.Object.Destroy(objHeroModel);
      objHeroModel=null;
    }
  }
  #endregion
  #region 英雄模型动画

  /// <summary>
  /// 是否有英雄模型
  /// </summary>
  bool IsHaving {
    get {
      return null!=heroData&&null!=heroUIPanel&&null!=objHeroModel;
    }
  }

  /// <summary>
  /// 英雄播放动画
  /// </summary>
  public void Play(AnimationRunner.AniType ani) {
    // Does nothing until CreateHeroModel has built the model.
    if (null==heroAniRun||(heroData==null)||null==objHeroModel) {
      return;
    }
    heroAniRun.Play(ani,0f);
    // Any animation other than Idle plays once with the hero's sound; Idle keeps its current wrap
    // mode.
    if (ani!=AnimationRunner.AniType.Idle) {
      heroAniRun.SetWrapModel(WrapMode.Once);
      ZMG.SoundMgr.PlaySound(heroData.SoundTackId);
    }
  }

  /// <summary>
  /// 英雄拿东西动画是否是全进度播放
  /// </summary>
  public bool IsPlayTake001() {
    if (heroAniRun == null) return false;
    // True only while the current animation name is Take001.
    return heroAniRun.curAniName == "Take001";
  }
  #endregion




}
