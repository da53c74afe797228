/// <summary>
/// Floating text tip. SetFile writes the first argument's string into the child "Label" and calls
/// Play. Init starts an alpha animation and a position animation from the current local position,
/// with Death passed as the completion callback.
/// </summary>
public class Text_GodEquipExpTips : JSTextUnit
{
    public UILabel _label_file;



    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        _label_file = mTransform.Find("Label").GetComponent<UILabel>();
    }

    public override void Init()
    {
        MoveAlpha(1, 0.3f, 0.5f, 0.2f);
        MovePosition(mTransform.localPosition, 200, 0.5f, 0.2f, Death);
    }

    public override void SetFile(params object[] args)
    {
        _label_file.text = args[0].ToString();
        Play();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        _label_file = null;
    }
}
