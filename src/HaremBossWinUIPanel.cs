// **********************************************************
// 自动生成的界面脚本 - 请不要手动修改！！
// **********************************************************
public class HaremBossWinUIPanel : UI.PanelBase
{
    /// <summary>
    /// These fields are public for other code and hidden from the Inspector, and OnAwake assigns
    /// them by path.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UIFBXDisplaySprite Texture_hero_fbx;
    [UnityEngine.HideInInspector]
    public UISprite Button_Rest_sp;
    [UnityEngine.HideInInspector]
    public UISprite Button_back_sp;
    [UnityEngine.HideInInspector]
    public UISprite Button_Statistics_sp;
    [UnityEngine.HideInInspector]
    public UILabel Label_hurt_txt;
    [UnityEngine.HideInInspector]
    public UILabel Label_preHurt_txt;
    /// <summary>
    /// After the base setup, resolves six nodes under mTransform. Texture_hero_fbx fetches a
    /// UIFBXDisplaySprite, and the three Button_ nodes fetch a UISprite each.
    /// </summary>
    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);

        Texture_hero_fbx = mTransform.Find("Texture_hero_fbx").GetComponent<UIFBXDisplaySprite>();
        Button_Rest_sp = mTransform.Find("Button_Rest_sp").GetComponent<UISprite>();
        Button_back_sp = mTransform.Find("Button_back_sp").GetComponent<UISprite>();
        Button_Statistics_sp = mTransform.Find("Button_Statistics_sp").GetComponent<UISprite>();
        // Both labels sit under Obj_hurt_sum, which is not stored. If that parent is missing, the
        // first of these lookups throws.
        Label_hurt_txt = mTransform.Find("Obj_hurt_sum/Label_hurt_txt").GetComponent<UILabel>();
        Label_preHurt_txt = mTransform.Find("Obj_hurt_sum/Label_preHurt_txt").GetComponent<UILabel>();
	}//public override void OnAwake(GameObject viewGO)

    /// <summary>
    /// Runs the base teardown, then drops all six references so the panel no longer holds the
    /// view's components.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();

        Texture_hero_fbx = null;
        Button_Rest_sp = null;
        Button_back_sp = null;
        Button_Statistics_sp = null;
        Label_hurt_txt = null;
        Label_preHurt_txt = null;
    }//public override void OnDestroy()
}//public class HaremBossWinUIPanel : UI.PanelBase
