using System; using System.Collections.Generic; using UnityEngine; using UI; public class ProvingGroundsFaceView : ProvingGroundsUIPanel
{ public override void OnAwake(UnityEngine.GameObject viewGO) { base.OnAwake(viewGO); } }
