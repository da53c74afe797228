/*
 * Success panel view that only passes awake and destroy through to its base panel.
 */
using UI;
using UnityEngine;

public class ForgingHallowsSuccessView : ForgingHallowsSuccessUIPanel
{
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}
