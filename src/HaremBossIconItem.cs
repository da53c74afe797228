/*
 * Shows a cross-server boss's icon with a live countdown and turns a click into a camera move in
 * the harem scene. OnAwake must run first, because it finds the child objects and builds the icon.
 * RefreshBossIcon binds a boss and shows the item. ZUpdate, when called repeatedly, rewrites the
 * label from the boss's end time and hides the item once time runs out. A click is gated on player
 * level, stores the boss in shared harem data and dispatches an event.
 */
using Ixlarel.Asset;
using Ixlarel.Net;
using CEvent;
using UI;
using UnityEngine;
using ZMG;


public class HaremBossIconItem : ItemBase
{
  public const string NAME = @"UI/HaremUI/HaremBossIconItem.prefab";

  #region Refrence Fields
  private GameObject BossIcon_go;
  private UILabel Label_time_txt;
  #endregion

  #region Public Methods
  public override void OnAwake(GameObject viewGO)
  {
    base.OnAwake(viewGO);

    BossIcon_go = mTransform.Find("BossIcon_go").gameObject;
    Label_time_txt = mTransform.Find("Label_time_txt").GetComponent<UILabel>();

    icon = new InstanceIconItem(BossIcon_go.gameObject, IconType.Icon_hero);

    UIEventListener.Get(BossIcon_go.gameObject).onClick = OnClickMoveModel;

  }

  CrossServiceBossInfo unit;
  InstanceIconItem icon;

  float cityTime = 0.0f;

  public void RefreshBossIcon(CrossServiceBossInfo unit)
  {
    this.unit = unit;
    // The icon object is hidden when modelID is 0 or less, and the deferred callback checks the
    // same rule before it initializes the hero icon.
    BossIcon_go.SetActive(unit.modelID > 0);
    icon.SetIconType(delegate ()
    {
      if (unit.modelID > 0)
      {
        icon.HeroIcon.Initialize((uint)unit.modelID);
        icon.HeroIcon.SetGardeShow(false);
      }
    });

    mTransform.gameObject.SetActive(true);
  }

  public void HideItem()
  {
    mTransform.gameObject.SetActive(false);
  }

  int countdown;

  public void ZUpdate()
  {
    if (unit == null)
      return;
    // Example: endTime 1000 and serverTime 940 give 60, which FormatStrTime renders for the label.
    // Clearing unit at zero makes later calls return at once, until RefreshBossIcon binds a boss
    // again.
    countdown = (int)(unit.endTime - TimeMgr.serverTime);
    if (countdown <= 0)
    {
      HideItem();//隐藏掉
      unit = null;
      return;
    }
    this.Label_time_txt.text = JSUtil.FormatStrTime(countdown);
  }

  public void OnClickMoveModel(GameObject go)
  {
    // Below the openCrossBeauty level, only a floating tip with that level is shown and shared
    // data is left unchanged.
    if (ALDAREX.GameDataMgr.playerData.Level < ALDAREX.GameDataMgr.haremData.openCrossBeauty)
    {
      FloatTextMgr.FloatText(FLOAT_TEXT_ID.TIPS_TEXT, 0, JSUtil.FormatUIString(500204, ALDAREX.GameDataMgr.haremData.openCrossBeauty));
      return;
    }
    ALDAREX.GameDataMgr.haremData.nowBossUnit = unit;
    ALDAREX.GameDataMgr.haremData.isOpenBeautySan = true;
    ZEvent evt = new ZEvent("HAREM_CROSSCITYMOVECAMERA");
    ZEventCenter.DispatchEvent(evt);
  }
  #endregion

  public override void OnDestroy()
  {
    base.OnDestroy();
    icon = null;
    unit = null;
    BossIcon_go = null;
    Label_time_txt = null;
  }
}
