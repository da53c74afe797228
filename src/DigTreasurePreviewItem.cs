/*
 * Pooled preview cell for one reward config: OnAwake finds its child objects by name and wraps the
 * icon holder as a goods icon, and ResetPreviewView shows the ring and flow sprite only for type 2
 * entries and fills the icon with item id, count and tips through the wrapper's callback.
 */
using UnityEngine;
using UI;

public class DigTreasurePreviewItem: ItemBase
{
    private GameObject previewIcon_go;
    private GameObject iconQuan_go;
    public UISprite liuguang_sp;

    private InstanceIconItem iconItem;

    public override void OnAwake(GameObject go)
    {
        base.OnAwake(go);
        previewIcon_go = mTransform.Find("previewIcon_go").gameObject;
        iconQuan_go = mTransform.Find("iconQuan_go").gameObject;
        liuguang_sp = mTransform.Find("liuguang_sp").GetComponent<UISprite>();

        iconItem = new InstanceIconItem(previewIcon_go, IconType.Icon_goods);
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        previewIcon_go = null;
        iconQuan_go = null;
        liuguang_sp = null;
        iconItem.Clear();
    }

    public void ResetPreviewView(JSCNewServerTreasureCfg cfg)
    {
        // The flow sprite is hidden first, so a null config leaves it off while the ring and icon
        // keep their previous state.
        liuguang_sp.gameObject.SetActive(false);
        if (cfg != null)
        {
            //设定图标类型
            iconQuan_go.SetActive(cfg.type == 2);
            liuguang_sp.gameObject.SetActive(cfg.type == 2);
            //图片
            iconItem.SetIconType(() =>
            {
                if (cfg != null)
                {
                    iconItem.GoodsIcon.Initialize((uint)cfg.itemID);
                    iconItem.GoodsIcon.SetGoodNum((uint)cfg.itemNum);
                    iconItem.GoodsIcon.SetTipsFace(true);
                }
                else
                {
                    this.mTransform.gameObject.SetActive(false);
                }
            });
        }
    }
}
