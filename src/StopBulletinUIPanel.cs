/*
 * Binds a title label, a close button GameObject and a panel holding one description label to
 * fields. OnAwake resolves them by path after base.OnAwake, and OnDestroy nulls them after
 * base.OnDestroy.
 */
using UnityEngine;
using UI;
	public class StopBulletinUIPanel : UI.PanelBase {
        [HideInInspector]
        public UILabel Tile_txt;
        [HideInInspector]
        public GameObject Button_close_go;
        [HideInInspector]
        public UIPanel Content_pn;
        [HideInInspector]
        public UILabel ContentDes_txt;
        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            Tile_txt = mTransform.Find("Tile_txt").GetComponent<UILabel>();
            Button_close_go = mTransform.Find("Button_close_go").gameObject;
            // ContentDes_txt is found inside Content_pn, while Tile_txt, Button_close_go and
            // Content_pn are direct children of mTransform.
            Content_pn = mTransform.Find("Content_pn").GetComponent<UIPanel>();
            ContentDes_txt = mTransform.Find("Content_pn/ContentDes_txt").GetComponent<UILabel>();
        }
        public override void OnDestroy()
        {
            base.OnDestroy();
            Tile_txt = null; 
            Button_close_go = null; 
            Content_pn = null; 
            ContentDes_txt = null;
        }
	}
