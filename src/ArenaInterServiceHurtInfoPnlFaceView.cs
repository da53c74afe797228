/*
 * After the base setup, wraps the three round blocks Item1_go to Item3_go as AISHurtItem objects
 * in index order, and drops the array on destroy.
 */
using UnityEngine;

public class ArenaInterServiceHurtInfoPnlFaceView : ArenaInterServiceHurtInfoPnlPanel
{
    public AISHurtItem[] aisHurtItems;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        aisHurtItems = new AISHurtItem[3];
        aisHurtItems[0] = new AISHurtItem(Item1_go.transform);
        aisHurtItems[1] = new AISHurtItem(Item2_go.transform);
        aisHurtItems[2] = new AISHurtItem(Item3_go.transform);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        aisHurtItems = null;
    }
}
