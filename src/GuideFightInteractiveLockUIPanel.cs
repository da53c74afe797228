/*
 * Looks up the view's one background object by name on wake, and drops that reference when the
 * panel is destroyed.
 */
using UnityEngine;
using UI;

public class GuideFightInteractiveLockUIPanel : PanelBase
{
    [HideInInspector]
    public GameObject Sprite_BG_go;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Sprite_BG_go = mTransform.Find("Sprite_BG_go").gameObject;
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        Sprite_BG_go = null;
    }
}
