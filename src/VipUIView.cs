/*
 * Builds the review recharge area under the VIP panel at wake: a holder at (4, -150), a child
 * UIPanel soft-clipped to 1700 by 704, a background texture and an empty wrap object for card
 * items. It also caches the VIP icon scroll view and wrap content.
 */
using UnityEngine;

public class VipUIView : UI.VipUIPanel {
	public GameObject spriteBGGO;
	public GameObject Obj_review_recharge_go;
	public UIPanel reviewRechargePanel;
	public GameObject itemWrapGO;
	public UITexture reviewBGTex;
	public UIScrollView VIPIcon_sv;
	public MUIWrapContent VIPIconWarp;

	public override void OnAwake(GameObject viewGO) {
		base.OnAwake(viewGO);
		spriteBGGO = mTransform.Find("SpriteBG/SpriteHeiseDitu").gameObject;
		
		//设置总容器的位置
		Obj_review_recharge_go = new GameObject("Obj_review_recharge_go");
		AddChild(mTransform, Obj_review_recharge_go.transform);
		Obj_review_recharge_go.transform.localPosition = new Vector3(4f, -150f, 0);
		
		GameObject panelContainer = new GameObject("itemPanel");
		AddChild(Obj_review_recharge_go.transform, panelContainer.transform);
		
		reviewRechargePanel = panelContainer.AddComponent<UIPanel>();
		reviewRechargePanel.clipping = UIDrawCall.Clipping.SoftClip;
		reviewRechargePanel.baseClipRegion = new Vector4(0f, 0f, 1700f, 704f);
		reviewRechargePanel.clipSoftness = new Vector2(34f, 16f);
		
		GameObject doubleRewardBgGO = new GameObject("reviewBG");
		AddChild(panelContainer.transform, doubleRewardBgGO.transform);
		reviewBGTex = doubleRewardBgGO.AddComponent<UITexture>();
		reviewBGTex.width = 1696;
		reviewBGTex.height = 710;
		// Depth -600 keeps the background under the cards inside the same panel.
		reviewBGTex.depth = -600;

		itemWrapGO = new GameObject("itemWrap");
		AddChild(panelContainer.transform, itemWrapGO.transform);
		
		VIPIcon_sv = VIPIcon_pn.GetComponent<UIScrollView>();
		VIPIconWarp = VIPIcon_go.GetComponent<MUIWrapContent>();
	}

	public override void OnDestroy() {
		Obj_review_recharge_go = null;
		reviewRechargePanel = null;
		itemWrapGO = null;
		reviewBGTex = null;

		VIPIcon_sv = null;
		VIPIconWarp = null;
		
		base.OnDestroy();
	}

	/// <summary>
	/// Resets the child's local transform and copies the parent's layer, so new objects sit at the
	/// parent's origin and render with the same camera.
	/// </summary>
	private void AddChild(Transform parent, Transform t) {
		t.parent = parent;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
		
		t.gameObject.layer = parent.gameObject.layer;
	}
}
