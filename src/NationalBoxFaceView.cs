/*
 * Extends the national box rewards panel. On awake, after base setup, it hides the hammer sprite,
 * the star sprite and the activeness label.
 */
using UnityEngine;

/// <summary>
/// UIPanel_NationalBoxFace
/// </summary>
public class NationalBoxFaceView : NationalBoxRewardsUIPanel
{
    public override void OnAwake(UnityEngine.GameObject go)
    {
        base.OnAwake(go);

        //注意！在这里增加对当前UI面板物件变量的初始化

        Sprite_hammer_sp.gameObject.SetActive(false);
        Sprite_star_sp.gameObject.SetActive(false);
        Label_Activeness_txt.gameObject.SetActive(false);
    }

    public override void OnDestroy()
    {
        //注意！在这里增加对当前UI面板物件变量的销毁
        base.OnDestroy();
    }
}
