/// <summary>
/// Looks up a confirm button, a sprite under Obj_ran, and a text input with its label when the
/// panel wakes, and clears those four references on destroy.
/// </summary>
public class CreateRolePanel : UI.PanelBase
{
    [UnityEngine.HideInInspector]
    public UIButton ok_btn;
    [UnityEngine.HideInInspector]
    public UISprite ran_sp;
    [UnityEngine.HideInInspector]
    public UIInput NameInput_ip;
    [UnityEngine.HideInInspector]
    public UILabel NameInput_txt;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        ok_btn = mTransform.Find("ok_btn").GetComponent<UIButton>();
        ran_sp = mTransform.Find("Obj_ran/ran_sp").GetComponent<UISprite>();
        NameInput_ip = mTransform.Find("NameInput_ip").GetComponent<UIInput>();
        // The label is a child of the input node, so both paths must stay in step if the input is
        // renamed.
        NameInput_txt = mTransform.Find("NameInput_ip/NameInput_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        ok_btn = null;
        ran_sp = null;
        NameInput_ip = null;
        NameInput_txt = null;
    }
}
