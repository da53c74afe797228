/*
 * Only passes awake and destroy on to the base panel.
 */
using UnityEngine;

public class GoldX5SureFaceView : GoldX5SureUIPanel {

    public override void OnAwake(GameObject viewGO) {
        base.OnAwake(viewGO);
    }

    public override void OnDestroy() {
        base.OnDestroy();
    }

}
