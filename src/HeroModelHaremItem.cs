/*
 * Places a cross-server boss's 3D model on the UI layer at the boss's map position and counts down
 * its expiry. InitModel binds the boss and calls CreateModel. CreateModel either reuses the
 * current model, when its name matches the boss's resource name, or loads the prefab
 * asynchronously. The fields heroModel, aoLoad, isCanCreat and loadingName track the model and any
 * load still pending. A click on the box opens the snatch-beauty panel. ZUpdata, when called
 * repeatedly, destroys the model and removes the boss from shared harem data once the end time
 * passes. OnAwake must run before InitModel.
 */
using Ixlarel.Asset;
using Ixlarel.Net;
using CEvent;
using UI;
using UnityEngine;
using ZMG;

public class HeroModelHaremItem : ItemBase
{
  public const string PATH = @"UI/CrossCityWarUI/HeroModelHaremItem.prefab";
  public GameObject heroModel;
  CrossServiceBossInfo unit;
  GameObject BoxOnClick_go;
  ABLoadOperation.AssetOperation aoLoad;
  bool isCache;
  bool isCanCreat;
  string loadingName;
  public override void OnAwake(GameObject viewGO)
  {
    base.OnAwake(viewGO);

    BoxOnClick_go = mTransform.Find("BoxOnClick_go").gameObject;
  }



  public void InitModel(CrossServiceBossInfo unit)
  {
    this.unit = unit;
    CreateModel();
    mTransform.gameObject.SetActive(true);
  }

  /// <summary>
  /// Reuses the existing model when its name matches the boss resource; otherwise destroys it and
  /// loads the right one. isCanCreat stops a second load of the same resource while one is pending.
  /// </summary>
  private void CreateModel()
  {
    // isCache must be reset on each call so that a reuse from an earlier call doesn't skip loading
    // for a different boss.
    isCache = false;
    if (heroModel != null)
    {
      if (heroModel.name == ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)unit.modelID).ResourcesName)
      {
        isCache = true;
        GameObject go = heroModel;
        go.SetActive(true);
        go.transform.parent = mTransform.gameObject.transform;

        go.transform.localScale = new Vector3(1f, 1f, 1f);
        go.transform.localPosition = Vector3.zero;
        go.transform.rotation = new Quaternion(0, 0, 0, 0);

        mTransform.localScale = new Vector3(120, 120, 120);
        mTransform.localPosition = new Vector3(this.unit.BossPos.x, this.unit.BossPos.y, 0);
        mTransform.rotation = Quaternion.Euler(0, 180, 0);

        Color moduleColor = new Color(150 / 255f, 150 / 255f, 150 / 255f, 255 / 255f);
        JSUtil.ChangeShader(go, moduleColor, false, "Custom/HanGuoJueSe", "FenneRoShader/Characters/CharactersTemplateWithNormal");
        heroModel.SetActive(true);
      }
      else
      {
        GameObject.Destroy(heroModel);
        heroModel = null;
      }
    }
    // isCache is set only when the existing model was reused in this call.
    string resName = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)unit.modelID).ResourcesName;
    if (isCache || (isCanCreat && loadingName == resName))
    {
      return;
    }
    else
    {
      // When a different resource is still loading, its callback is cleared before the new load
      // starts. Example: InitModel for boss A and then boss B before A finishes clears A's
      // callback, so only B's model is created.
      if (isCanCreat && aoLoad != null)
      {
        aoLoad.ClearOnLoad();
      }
      isCanCreat = true;
      loadingName = resName;
      aoLoad = AssetMgr.LoadAssetAsync(EString.EFormat("CombatUnit/{0}.prefab", resName), (ao2) =>
       {
         GameObject bundleobj = GameObject_Instantiate.Instantiate<GameObject>((GameObject)ao2.GetAsset());
         Transform[] transtemp = bundleobj.GetComponentsInChildren<Transform>();
         foreach (Transform currenttrans in transtemp)
         {
           // Every child transform is moved to the built-in "UI" layer, not only the root.
           currenttrans.gameObject.layer = LayerMask.NameToLayer("UI");
         }
         bundleobj.transform.parent = mTransform.gameObject.transform;
         // Unity's Instantiate adds a "(Clone)" suffix to the name. Renaming the object to
         // ResourcesName is what lets the name check in CreateModel recognize it for reuse.
         bundleobj.transform.name = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)unit.modelID).ResourcesName;

         bundleobj.transform.localScale = new Vector3(1f, 1f, 1f);
         bundleobj.transform.localPosition = Vector3.zero;
         bundleobj.transform.rotation = new Quaternion(0, 0, 0, 0);

         // The root is scaled by 120, placed at BossPos x and y with z at 0, and turned 180
         // degrees about y. The reuse branch applies the same values.
         mTransform.localScale = new Vector3(120, 120, 120);
         mTransform.localPosition = new Vector3(this.unit.BossPos.x, this.unit.BossPos.y, 0);
         mTransform.rotation = Quaternion.Euler(0, 180, 0);
         heroModel = bundleobj;

         UIEventListener.Get(BoxOnClick_go.gameObject).onClick = OnClickOpenOfficPanel;
         Color moduleColor = new Color(150 / 255f, 150 / 255f, 150 / 255f, 255 / 255f);
         JSUtil.ChangeShader(bundleobj, moduleColor, false, "Custom/HanGuoJueSe", "FenneRoShader/Characters/CharactersTemplateWithNormal");
         // All particle-system objects under the model are switched off.
         ParticleSystem[] pars = bundleobj.GetComponentsInChildren<ParticleSystem>();
         foreach (ParticleSystem par in pars)
         {
           par.gameObject.SetActive(false);
         }


         if (heroModel != null)
         {
           heroModel.SetActive(true);
         }
         // Clearing the flag marks the load as finished, so a later CreateModel for the same
         // resource is no longer blocked.
         isCanCreat = false;
       });
    }
  }

  private void OnClickOpenOfficPanel(GameObject go)
  {

    if (ALDAREX.GameDataMgr.playerData.Level < ALDAREX.GameDataMgr.haremData.openCrossBeauty)
    {
      FloatTextMgr.FloatText(FLOAT_TEXT_ID.TIPS_TEXT, 0, JSUtil.FormatUIString(500204, ALDAREX.GameDataMgr.haremData.openCrossBeauty));
      return;
    }

    // This check uses clientEndTime, while ZUpdata expires the model by endTime. The panel stays
    // closed once clientEndTime has passed, even if the model is still shown.
    if (unit.clientEndTime - TimeMgr.serverTime <= 0)
    {
      FloatTextMgr.FloatText(FLOAT_TEXT_ID.TIPS_TEXT, 0, JSUtil.FormatUIString(500182));
      return;
    }

    ALDAREX.GameDataMgr.haremData.nowBossUnit = unit;

    ALDAREX.FaceCenter.OpenHaremSnatchBeautyFace();

  }

  public void HideItem()
  {
    mTransform.gameObject.SetActive(false);
  }
  public override void OnDestroy()
  {
    base.OnDestroy();
    heroModel = null;
    unit = null;
    BoxOnClick_go = null;
    // A pending load's callback is cleared, the same call CreateModel makes for a superseded load.
    if (aoLoad != null)
    {
      aoLoad.ClearOnLoad();
    }
  }
  int countdown;
  public void ZUpdata()
  {
    // Nothing counts down while the model is still loading, because heroModel stays null until the
    // load callback runs.
    if (unit == null || heroModel == null)
      return;

    // Example: endTime 500 with serverTime 500 gives 0, so the model is destroyed and the item
    // hidden on that call.
    countdown = (int)(unit.endTime - TimeMgr.serverTime);
    if (countdown <= 0)
    {
      GameObject.Destroy(heroModel);
      HideItem();
      // The boss is removed through RemoveBoss only if its cfgID is still a key in
      // crossSerBossInfoDic. Unit is cleared afterward, so later calls return early.
      if ((ALDAREX.GameDataMgr.haremData.crossSerBossInfoDic.ContainsKey(unit.cfgID)))//此时怪还在缓存池
      {
        ALDAREX.GameDataMgr.haremData.RemoveBoss(unit);
      }
      unit = null;
    }
  }
}
