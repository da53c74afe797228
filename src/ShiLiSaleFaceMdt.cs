/*
 * Panel mediator whose lifecycle hooks and wrap callback are empty; it only reports its panel
 * config and a panel count of 3.
 */
using UI;
using UnityEngine;

public class ShiLiSaleFaceMdt : MediatorBase<ShiLiSaleFaceView>
{
    private void RefreshUpdata(GameObject go, int wrapIndex, int realIndex)
    {
    }

    public override void OnClose()
    {
    }

    public override void OnDestroy()
    {
    }

    public override void OnInit()
    {
    }

    public override void OnOpen()
    {
    }

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.ShiLiSaleFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 3;
        }
    }
}
