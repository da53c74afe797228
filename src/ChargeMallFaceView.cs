/*
 * A view that only forwards its awake and destroy calls to the generated ChargeMallUIPanel base.
 */
using UnityEngine;

public class ChargeMallFaceView : ChargeMallUIPanel
{
    #region Unity原生接口
    public override void OnAwake(GameObject go)
    {
        base.OnAwake(go);
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
    }
    #endregion
}
