/*
 * Wraps the base panel's InsIcon_go transform in a goods icon on awake, then clears and drops that
 * icon on destroy.
 */
using UI;

public class EquipUsingPropFaceView : UsingPropUIPanel
{
    public InstanceIconItem InsIcon_inicon;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        InsIcon_inicon = new InstanceIconItem(InsIcon_go.transform, IconType.Icon_goods);

    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        InsIcon_inicon.Clear();
        InsIcon_inicon = null;
    }
}
