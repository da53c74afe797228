/*
 * @所有UI界面组件的定义索引
 */


using UnityEngine;











//UI界面控制类，自动生成请勿修改

public class LoseUIPanel : UI.PanelBase
{
    //所有组件索引信息
    #region All Control
    //子物体: /Button_back_btn，组件类型: UIButton
    [HideInInspector]
    public UIButton Button_back_btn;
    //子物体: /Sprite_Hero_sp，组件类型: UISprite
    [HideInInspector]
    public UISprite Sprite_Hero_sp;
    //子物体: /Sprite_mingge_sp，组件类型: UISprite
    [HideInInspector]
    public UISprite Sprite_mingge_sp;
    //子物体: /Sprite_equip_sp，组件类型: UISprite
    [HideInInspector]
    public UISprite Sprite_equip_sp;
    #endregion
    //窗体初始化的时候调用，只在窗体创建的时候调用一次
    public override void OnAwake(GameObject viewGO)
    {
        // The base call comes first, and the lookups go through mTransform. All four nodes are
        // direct children of the root, so each path is a single name; a missing node makes Find
        // return null and the following GetComponent call throw, ending OnAwake early.
        base.OnAwake(viewGO);
        this.Button_back_btn = mTransform.Find("Button_back_btn").GetComponent<UIButton>();
        this.Sprite_Hero_sp = mTransform.Find("Sprite_Hero_sp").GetComponent<UISprite>();
        this.Sprite_mingge_sp = mTransform.Find("Sprite_mingge_sp").GetComponent<UISprite>();
        this.Sprite_equip_sp = mTransform.Find("Sprite_equip_sp").GetComponent<UISprite>();



    }
    //窗体销毁的时候调用，只在窗体销毁的时候调用一次
    public override void OnDestroy()
    {
        // Clearing the four fields only releases this instance's references, and the nodes
        // themselves are not destroyed here. The fields read null from then on.
        base.OnDestroy();
        Button_back_btn = null;
        Sprite_Hero_sp = null;
        Sprite_mingge_sp = null;
        Sprite_equip_sp = null;

    }
    //以下为用户代码部分，重新生成代码不会被覆盖
    #region UserCode

    #endregion
}
