/*
 * Panel class whose awake and destroy hooks only forward to PanelBase.
 */
using UI;
using UnityEngine;

// 此代码由工具从UI Prefab生成。

public class GveTeamInfoUIPanel : PanelBase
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
