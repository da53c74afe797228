/*
 * Thin view class whose awake step only runs the inherited panel setup.
 */
using System; using System.Collections.Generic; using UnityEngine; using UI;
public class ProvingGroundsFightingFaceView : ProvingGroundsFightingUIPanel
{ public override void OnAwake(UnityEngine.GameObject viewGO) { base.OnAwake(viewGO); } }
