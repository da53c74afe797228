/*
 * Collects the generated panel's six value labels and six tip objects into index-aligned arrays.
 * The mediator can then address slot i as labelList[i] and tipList[i], with slot 0 holding
 * value1_txt and tip1_go.
 */
using UnityEngine;

public class IntegralExchangeFaceView : IntegralExchangeUIPanel
{

    public UILabel[] labelList;
    public GameObject[] tipList;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // Both arrays are fixed at six, matching the six down buttons the mediator wires.
        labelList = new UILabel[6];
        tipList = new GameObject[6];
        labelList[0] = value1_txt;
        labelList[1] = value2_txt;
        labelList[2] = value3_txt;
        labelList[3] = value4_txt;
        labelList[4] = value5_txt;
        labelList[5] = value6_txt;
        tipList[0] = tip1_go;
        tipList[1] = tip2_go;
        tipList[2] = tip3_go;
        tipList[3] = tip4_go;
        tipList[4] = tip5_go;
        tipList[5] = tip6_go;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        tipList = null;
        labelList = null;
    }
}
