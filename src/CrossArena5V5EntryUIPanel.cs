/// <summary>
/// Caches the entry screen's widgets: three background objects, a sprite with a label, two
/// standalone objects, and three parallel First, Second and Third groups that each hold a label and
/// a second object. OnAwake resolves them all from mTransform after the base wakes, and OnDestroy
/// clears every field after the base teardown. A node that is missing or renamed in the view makes
/// OnAwake throw at that lookup, leaving the later fields null.
/// </summary>
public class CrossArena5V5EntryUIPanel : UI.PanelBase
{
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject bg_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject bg_left_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject bg_right_go;
    [UnityEngine.HideInInspector]
    public UISprite SignOrFighting_sp;
    [UnityEngine.HideInInspector]
    public UILabel SignOrFighting_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Help_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Rank_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject CrossArena5V5First_go;
    [UnityEngine.HideInInspector]
    public UILabel CrossArena5V5First_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject CrossArena5V5FirsFBX_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject CrossArena5V5Second_go;
    [UnityEngine.HideInInspector]
    public UILabel CrossArena5V5Second_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject CrossArena5V5SecondFBX_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject CrossArena5V5Third_go;
    [UnityEngine.HideInInspector]
    public UILabel CrossArena5V5Third_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject CrossArena5V5ThirdFBX_go;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // Each background object is found directly under mTransform, not inside a grouping node.
        bg_go = mTransform.Find("bg_go").gameObject;
        bg_left_go = mTransform.Find("bg_left_go").gameObject;
        bg_right_go = mTransform.Find("bg_right_go").gameObject;
        // The label is a child of the sprite node, so it is found through the sprite's path.
        SignOrFighting_sp = mTransform.Find("SignOrFighting_sp").GetComponent<UISprite>();
        SignOrFighting_txt = mTransform.Find("SignOrFighting_sp/SignOrFighting_txt").GetComponent<UILabel>();
        Help_go = mTransform.Find("Help_go").gameObject;
        Rank_go = mTransform.Find("Rank_go").gameObject;
        // The three ranked groups repeat one pattern, a root object with a label child and an
        // object child, and each is found by its own full path.
        CrossArena5V5First_go = mTransform.Find("CrossArena5V5First_go").gameObject;
        CrossArena5V5First_txt = mTransform.Find("CrossArena5V5First_go/CrossArena5V5First_txt").GetComponent<UILabel>();
        // Transform.Find matches names exactly, so this string must equal the child node's name
        // character for character.
        CrossArena5V5FirsFBX_go = mTransform.Find("CrossArena5V5First_go/CrossArena5V5FirsFBX_go").gameObject;
        CrossArena5V5Second_go = mTransform.Find("CrossArena5V5Second_go").gameObject;
        CrossArena5V5Second_txt = mTransform.Find("CrossArena5V5Second_go/CrossArena5V5Second_txt").GetComponent<UILabel>();
        CrossArena5V5SecondFBX_go = mTransform.Find("CrossArena5V5Second_go/CrossArena5V5SecondFBX_go").gameObject;
        CrossArena5V5Third_go = mTransform.Find("CrossArena5V5Third_go").gameObject;
        CrossArena5V5Third_txt = mTransform.Find("CrossArena5V5Third_go/CrossArena5V5Third_txt").GetComponent<UILabel>();
        CrossArena5V5ThirdFBX_go = mTransform.Find("CrossArena5V5Third_go/CrossArena5V5ThirdFBX_go").gameObject;
    }

    public override void OnDestroy()
    {
        // Base teardown runs first, then all sixteen cached references are set to null.
        base.OnDestroy();
        bg_go = null;
        bg_left_go = null;
        bg_right_go = null;
        SignOrFighting_sp = null;
        SignOrFighting_txt = null;
        Help_go = null;
        Rank_go = null;
        CrossArena5V5First_go = null;
        CrossArena5V5First_txt = null;
        CrossArena5V5FirsFBX_go = null;
        CrossArena5V5Second_go = null;
        CrossArena5V5Second_txt = null;
        CrossArena5V5SecondFBX_go = null;
        CrossArena5V5Third_go = null;
        CrossArena5V5Third_txt = null;
        CrossArena5V5ThirdFBX_go = null;
    }
}
