/*
 * Resolves six children of the view on wake: one texture widget and five plain objects, three of
 * them under an effect container. Every reference is released again on destroy.
 */
using UnityEngine;
using UI;

public class GuideUIPanel : PanelBase
{
    [HideInInspector]
    public UITexture fullBox_tex;
    [HideInInspector]
    public GameObject Buttonpos_go;
    [HideInInspector]
    public GameObject effect_quan_go;
    [HideInInspector]
    public GameObject effect_shou_go;
    [HideInInspector]
    public GameObject effect_suoding_go;
    [HideInInspector]
    public GameObject Button_jump_go;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        fullBox_tex = mTransform.Find("fullBox_tex").GetComponent<UITexture>();
        Buttonpos_go = mTransform.Find("Buttonpos_go").gameObject;
        // These three objects sit under a node named effect that gets no field of its own. Only
        // these paths reach it, so renaming effect breaks all three lookups.
        effect_quan_go = mTransform.Find("effect/effect_quan_go").gameObject;
        effect_shou_go = mTransform.Find("effect/effect_shou_go").gameObject;
        effect_suoding_go = mTransform.Find("effect/effect_suoding_go").gameObject;
        Button_jump_go = mTransform.Find("Button_jump_go").gameObject;
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        // References are cleared after base.OnDestroy, so a caller that reads a field after
        // destruction gets null rather than a destroyed object.
        fullBox_tex = null;
        Buttonpos_go = null;
        effect_quan_go = null;
        effect_shou_go = null;
        effect_suoding_go = null;
        Button_jump_go = null;
    }
}
