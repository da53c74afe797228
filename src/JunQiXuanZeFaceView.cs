/*
 * Empty subclass that uses the inherited panel's behaviour unchanged.
 */
using UnityEngine;

public class JunQiXuanZeFaceView : JunQiXuanZeUIPanel
{
}
