// **********************************************************
// 自动生成的界面脚本 - 请不要手动修改！！
// **********************************************************
public class HaremMainUIPanel : UI.PanelBase
{
    /// <summary>
    /// Public for other code and hidden from the Inspector; OnAwake assigns each one.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject MainBG_go;
    [UnityEngine.HideInInspector]
    public UISprite Sprite_Beauty_sp;
    [UnityEngine.HideInInspector]
    public UISprite Sprite_Child_sp;
    [UnityEngine.HideInInspector]
    public UISprite Sprite_Study_sp;
    [UnityEngine.HideInInspector]
    public UISprite Sprite_Workshop_sp;
    [UnityEngine.HideInInspector]
    public UISprite Sprite_LordHouse_sp;
    /// <summary>
    /// After base setup, finds MainBG_go under BG and five sprites under MainButton, a node that
    /// gets no field of its own.
    /// </summary>
    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);

        MainBG_go = mTransform.Find("BG/MainBG_go").gameObject;
        // The five sprites share MainButton as their parent. Moving or renaming that node breaks
        // all of these lookups, and the first one throws a NullReferenceException.
        Sprite_Beauty_sp = mTransform.Find("MainButton/Sprite_Beauty_sp").GetComponent<UISprite>();
        Sprite_Child_sp = mTransform.Find("MainButton/Sprite_Child_sp").GetComponent<UISprite>();
        Sprite_Study_sp = mTransform.Find("MainButton/Sprite_Study_sp").GetComponent<UISprite>();
        Sprite_Workshop_sp = mTransform.Find("MainButton/Sprite_Workshop_sp").GetComponent<UISprite>();
        Sprite_LordHouse_sp = mTransform.Find("MainButton/Sprite_LordHouse_sp").GetComponent<UISprite>();
	}//public override void OnAwake(GameObject viewGO)

    /// <summary>
    /// Runs the base teardown, then clears all six references so the panel no longer holds the
    /// view's objects.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();

        MainBG_go = null;
        Sprite_Beauty_sp = null;
        Sprite_Child_sp = null;
        Sprite_Study_sp = null;
        Sprite_Workshop_sp = null;
        Sprite_LordHouse_sp = null;
    }//public override void OnDestroy()
}//public class HaremMainUIPanel : UI.PanelBase
