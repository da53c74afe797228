/*
 * Adds no members; all behaviour comes from its panel base class.
 */
using UnityEngine;
using UI;

  public class HeroFlyDetalInfoView : HeroFlyDetalInfoUIPanel
  {
  }
