/*
 * Unlock-success panel that only forwards awake and destroy handling to its base panel.
 */
using UI;
using UnityEngine;

public class OfficeUnLockSuccessView : OfficeUnLockSuccessUIPanel {
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}
