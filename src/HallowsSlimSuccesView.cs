/*
 * Slim-success view that gathers the sprites of UpAndDown_go's children, in hierarchy order, into
 * spList for the mediator to fill.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;

public class HallowsSlimSuccesView : HallowsSlimSuccesUIPanel
{

    public List<UISprite> spList = new List<UISprite>();

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        spList.Clear();
        for (int i = 0; i < UpAndDown_go.transform.childCount; i++ )
        {
            spList.Add(UpAndDown_go.transform.GetChild(i).GetComponent<UISprite>());
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        spList.Clear();
    }
}
