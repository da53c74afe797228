/*
 * Binds a view's child objects to typed fields: OnAwake resolves each child by a fixed
 * slash-separated path under mTransform and caches its UISprite or UILabel, and OnDestroy clears
 * every cached field. Under Data sit three blocks with the same layout, Simple_sp, Ordinary_sp and
 * Difficulty_sp, each with a power label, a content label, three star sprites and two button
 * sprites; a layer label sits beside them, and a close sprite lives under bg. The fields hold
 * references only between OnAwake and OnDestroy, so code that reads them outside that window gets
 * null.
 */
using UnityEngine;

/// <summary>
/// KruunuInfoUIPanel
/// </summary>
public class KruunuInfoUIPanel : UI.PanelBase
{
  public override void OnAwake(GameObject viewGO)
  {
    // The base call runs before any lookup because every lookup below reads mTransform, which this
    // class reads but never assigns.
    base.OnAwake(viewGO);
    // Each path is relative to mTransform; if a child is renamed or moved in the prefab, Find
    // returns null and the chained GetComponent throws, so OnAwake stops and every field after the
    // failing line stays unset.
    Simple_sp = mTransform.Find("Data/Simple_sp").GetComponent<UISprite>();
    Simplepower_txt = mTransform.Find("Data/Simple_sp/Simplepower/Simplepower_txt").GetComponent<UILabel>();
    SimpleBtn_sp = mTransform.Find("Data/Simple_sp/SimpleBtn_sp").GetComponent<UISprite>();
    SimpleContent_txt = mTransform.Find("Data/Simple_sp/SimpleContent/SimpleContent_txt").GetComponent<UILabel>();
    SimpleStar1_sp = mTransform.Find("Data/Simple_sp/Star/SimpleStar1_sp").GetComponent<UISprite>();
    SimpleStar2_sp = mTransform.Find("Data/Simple_sp/Star/SimpleStar2_sp").GetComponent<UISprite>();
    SimpleStar3_sp = mTransform.Find("Data/Simple_sp/Star/SimpleStar3_sp").GetComponent<UISprite>();
    SimpleSDBtn_sp = mTransform.Find("Data/Simple_sp/SimpleSDBtn_sp").GetComponent<UISprite>();
    // The Ordinary and Difficulty lookups repeat the Simple paths with only the prefix changed,
    // for example Data/Ordinary_sp/Star/OrdinaryStar2_sp; each path is resolved on its own, so
    // editing one block's hierarchy means editing only that block's strings.
    Ordinary_sp = mTransform.Find("Data/Ordinary_sp").GetComponent<UISprite>();
    Ordinarypower_txt = mTransform.Find("Data/Ordinary_sp/Ordinarypower/Ordinarypower_txt").GetComponent<UILabel>();
    OrdinaryBtn_sp = mTransform.Find("Data/Ordinary_sp/OrdinaryBtn_sp").GetComponent<UISprite>();
    OrdinaryContent_txt = mTransform.Find("Data/Ordinary_sp/OrdinaryContent/OrdinaryContent_txt").GetComponent<UILabel>();
    OrdinaryStar1_sp = mTransform.Find("Data/Ordinary_sp/Star/OrdinaryStar1_sp").GetComponent<UISprite>();
    OrdinaryStar2_sp = mTransform.Find("Data/Ordinary_sp/Star/OrdinaryStar2_sp").GetComponent<UISprite>();
    OrdinaryStar3_sp = mTransform.Find("Data/Ordinary_sp/Star/OrdinaryStar3_sp").GetComponent<UISprite>();
    OrdinarySDBtn_sp = mTransform.Find("Data/Ordinary_sp/OrdinarySDBtn_sp").GetComponent<UISprite>();
    Difficulty_sp = mTransform.Find("Data/Difficulty_sp").GetComponent<UISprite>();
    Difficultypower_txt = mTransform.Find("Data/Difficulty_sp/Difficultypower/Difficultypower_txt").GetComponent<UILabel>();
    DifficultyBtn_sp = mTransform.Find("Data/Difficulty_sp/DifficultyBtn_sp").GetComponent<UISprite>();
    DifficultyContent_txt = mTransform.Find("Data/Difficulty_sp/DifficultyContent/DifficultyContent_txt").GetComponent<UILabel>();
    DifficultyStar1_sp = mTransform.Find("Data/Difficulty_sp/Star/DifficultyStar1_sp").GetComponent<UISprite>();
    DifficultyStar2_sp = mTransform.Find("Data/Difficulty_sp/Star/DifficultyStar2_sp").GetComponent<UISprite>();
    DifficultyStar3_sp = mTransform.Find("Data/Difficulty_sp/Star/DifficultyStar3_sp").GetComponent<UISprite>();
    DifficultySDBtn_sp = mTransform.Find("Data/Difficulty_sp/DifficultySDBtn_sp").GetComponent<UISprite>();
    // LayerLable_txt hangs directly under Data, outside the three blocks, while the close sprite
    // is under bg, a separate branch from Data.
    LayerLable_txt = mTransform.Find("Data/LayerLable_txt").GetComponent<UILabel>();
    CloseBtn_sp = mTransform.Find("bg/CloseBtn_sp").GetComponent<UISprite>();
  }

  public override void OnDestroy()
  {
    base.OnDestroy();
    // Clearing the fields after base.OnDestroy drops this object's references to the view
    // components; any read afterwards gets null.
    Simple_sp = null;
    Simplepower_txt = null;
    SimpleBtn_sp = null;
    SimpleContent_txt = null;
    SimpleStar1_sp = null;
    SimpleStar2_sp = null;
    SimpleStar3_sp = null;
    SimpleSDBtn_sp = null;
    Ordinary_sp = null;
    Ordinarypower_txt = null;
    OrdinaryBtn_sp = null;
    OrdinaryContent_txt = null;
    OrdinaryStar1_sp = null;
    OrdinaryStar2_sp = null;
    OrdinaryStar3_sp = null;
    OrdinarySDBtn_sp = null;
    Difficulty_sp = null;
    Difficultypower_txt = null;
    DifficultyBtn_sp = null;
    DifficultyContent_txt = null;
    DifficultyStar1_sp = null;
    DifficultyStar2_sp = null;
    DifficultyStar3_sp = null;
    DifficultySDBtn_sp = null;
    LayerLable_txt = null;
    CloseBtn_sp = null;
  }

  /// <summary>
  /// Fields are public so other classes can reach the cached components, and hidden from the
  /// Inspector since their values come only from OnAwake's lookups.
  /// </summary>
  [HideInInspector]
  public UISprite Simple_sp;
  [HideInInspector]
  public UILabel Simplepower_txt;
  [HideInInspector]
  public UISprite SimpleBtn_sp;
  [HideInInspector]
  public UILabel SimpleContent_txt;
  /// <summary>
  /// Each block's three stars are separate fields rather than an array, so code that walks the
  /// stars must name each one.
  /// </summary>
  [HideInInspector]
  public UISprite SimpleStar1_sp;
  [HideInInspector]
  public UISprite SimpleStar2_sp;
  [HideInInspector]
  public UISprite SimpleStar3_sp;
  [HideInInspector]
  public UISprite SimpleSDBtn_sp;
  [HideInInspector]
  public UISprite Ordinary_sp;
  [HideInInspector]
  public UILabel Ordinarypower_txt;
  [HideInInspector]
  public UISprite OrdinaryBtn_sp;
  [HideInInspector]
  public UILabel OrdinaryContent_txt;
  [HideInInspector]
  public UISprite OrdinaryStar1_sp;
  [HideInInspector]
  public UISprite OrdinaryStar2_sp;
  [HideInInspector]
  public UISprite OrdinaryStar3_sp;
  [HideInInspector]
  public UISprite OrdinarySDBtn_sp;
  [HideInInspector]
  public UISprite Difficulty_sp;
  [HideInInspector]
  public UILabel Difficultypower_txt;
  [HideInInspector]
  public UISprite DifficultyBtn_sp;
  [HideInInspector]
  public UILabel DifficultyContent_txt;
  [HideInInspector]
  public UISprite DifficultyStar1_sp;
  [HideInInspector]
  public UISprite DifficultyStar2_sp;
  [HideInInspector]
  public UISprite DifficultyStar3_sp;
  [HideInInspector]
  public UISprite DifficultySDBtn_sp;
  /// <summary>
  /// The field keeps the spelling of the child name LayerLable_txt; renaming the field alone is
  /// harmless, but the path string in OnAwake must match the prefab.
  /// </summary>
  [HideInInspector]
  public UILabel LayerLable_txt;
  [HideInInspector]
  public UISprite CloseBtn_sp;
}
