/*
 * Caches the sprite and collider of the once and all buttons, then starts both buttons
 * non-clickable by disabling their colliders; the references are released on destroy.
 */
using UnityEngine;

public class CrossBossInspireFaceView : CrossBossGuWuUIPanel
{
    public UISprite OnceBtnSp;
    public BoxCollider OnceBtnBox;

    public UISprite AllBtnSp;
    public BoxCollider AllBtnBox;

    public override void OnAwake(GameObject go)
	{
        base.OnAwake(go);

        OnceBtnSp = OnceBtn_go.GetComponent<UISprite>();
        OnceBtnBox = OnceBtn_go.GetComponent<BoxCollider>();

        AllBtnSp = AllBtn_go.GetComponent<UISprite>();
        AllBtnBox = AllBtn_go.GetComponent<BoxCollider>();

        // With their colliders off, both buttons ignore clicks until other code enables the
        // colliders again.
        OnceBtnBox.enabled = false;
        AllBtnBox.enabled = false;
    }

	public override void OnDestroy()
    {
        OnceBtnSp = null;
        OnceBtnBox = null;

        AllBtnSp = null;
        AllBtnBox = null;

        base.OnDestroy();
	}
}
