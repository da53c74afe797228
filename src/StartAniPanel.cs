/*
 * Binds a mask sprite, a jump button and an info GameObject, all direct children of mTransform.
 * OnAwake sets the fields after base.OnAwake, and OnDestroy clears them after base.OnDestroy.
 */
using UnityEngine;
using UI;
	public class StartAniPanel : UI.PanelBase {
        [HideInInspector]
        public UISprite mask_sp;
        /// <summary>
        /// Fetched as a UIButton component, whereas the close controls in the other panels are kept
        /// as plain GameObjects.
        /// </summary>
        [HideInInspector]
        public UIButton jump_btn;
        [HideInInspector]
        public GameObject infotxt_go;
        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            mask_sp = mTransform.Find("mask_sp").GetComponent<UISprite>();
            jump_btn = mTransform.Find("jump_btn").GetComponent<UIButton>();
            infotxt_go = mTransform.Find("infotxt_go").gameObject;
        }
        public override void OnDestroy()
        {
            base.OnDestroy();
            mask_sp = null; 
            jump_btn = null; 
            infotxt_go = null;
        }
	}
