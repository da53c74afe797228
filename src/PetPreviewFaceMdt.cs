/*
 * Builds a static preview of every pet chip config, grouped into four grids by intel, once in
 * OnInit; later opens only set the panel depth. A grid section is shown only if it received items.
 * The sections are stacked from level02 at the top down to level05, each placed below the rows its
 * predecessor fills. Tapping a cell opens the pet look-info face on its info tab.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;
using Ixlarel.Asset;

/// <summary>
/// 宠物预览界面管理器
/// </summary>
public class PetPreviewFaceMdt : MediatorBase<PetPreviewUIPanel>
{
    #region 
    List<UIPreviewItem> itemList = new List<UIPreviewItem>();
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.PetPreviewFace); } }
    public override int needPanelNum { get { return 2; } }

    public override void OnInit()
    {
        List<JSCPetsCfg> petCfgList = ALDAREX.GameDataMgr.petsData.GetPetChipList();
        // The item prefab is taken with GetLoadedAsset under the same path as UIPreviewItem.PATH.
        var itemGo = Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>("UI/CardUI/PetPreviewItem.prefab");
        for (int i = 0; i < petCfgList.Count; i++)
        {
            GameObject go = null;
            // intel 1 goes to Level05 and intel 4 to Level02, so higher intel sits higher in the
            // stack; any other intel gets no cell.
            switch (petCfgList[i].intel)
            {
                case 1:
                    go = NGUITools.AddChild(view.Level05_grd.gameObject, itemGo);
                    break;
                case 2:
                    go = NGUITools.AddChild(view.Level04_grd.gameObject, itemGo);
                    break;
                case 3:
                    go = NGUITools.AddChild(view.Level03_grd.gameObject, itemGo);
                    break;
                case 4:
                    go = NGUITools.AddChild(view.Level02_grd.gameObject, itemGo);
                    break;
                default:
                    continue;
            }
            UIPreviewItem item = new UIPreviewItem();
            item.OnAwake(go);
            item.UpdateItem(petCfgList[i]);
            itemList.Add(item);
        }

        // repositionNow makes each grid lay out the children just added.
        view.Level02_grd.repositionNow = true;
        view.Level03_grd.repositionNow = true;
        view.Level04_grd.repositionNow = true;
        view.Level05_grd.repositionNow = true;
        view.level02_go.SetActive(view.Level02_grd.transform.childCount > 0);
        view.level03_go.SetActive(view.Level03_grd.transform.childCount > 0);
        view.level04_go.SetActive(view.Level04_grd.transform.childCount > 0);
        view.level05_go.SetActive(view.Level05_grd.transform.childCount > 0);
        // The next section's y is this section's y minus 105 (80 + 25) minus rows times
        // cellHeight, with rows = ceil(children / 5). Example: 7 children and cellHeight 150 give
        // 2 rows, so level03 sits 405 below level02. An empty section takes no space, and the next
        // one takes its y.
        float posY = 0;
        if (view.Level02_grd.transform.childCount > 0)
        {
            posY = view.level02_go.transform.localPosition.y - 80 - 25 - Mathf.CeilToInt(view.Level02_grd.transform.childCount / 5f) * view.Level02_grd.cellHeight;
        }
        else
        {
            posY = view.level02_go.transform.localPosition.y;
        }
        view.level03_go.transform.localPosition = new Vector3(0, posY, 0);

        // Same step as a chain: level04 is placed from level03's new position, and level05 from
        // level04's.
        if (view.Level03_grd.transform.childCount > 0)
        {
            posY = view.level03_go.transform.localPosition.y - 80 - 25 - Mathf.CeilToInt(view.Level03_grd.transform.childCount / 5f) * view.Level03_grd.cellHeight;
        }
        else
        {
            posY = view.level03_go.transform.localPosition.y;
        }
        view.level04_go.transform.localPosition = new Vector3(0, posY, 0);

        if (view.Level04_grd.transform.childCount > 0)
        {
            posY = view.level04_go.transform.localPosition.y - 80 - 25 - Mathf.CeilToInt(view.Level04_grd.transform.childCount / 5f) * view.Level04_grd.cellHeight;
        }
        else
        {
            posY = view.level04_go.transform.localPosition.y;
        }
        view.level05_go.transform.localPosition = new Vector3(0, posY, 0);
    }

    public override void OnOpen()
    {
        // The card panel sits one depth above this face's panel.
        view.Panel_Card_pn.depth = view.panel.depth + 1;
    }

    public override void OnClose()
    {
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        ItemBase.ClearItemBase(itemList);
    }

    #endregion
    #region UIPreviewIte
    /// <summary>
    /// Preview cell showing one pet config's icon and name; the whole cell is clickable.
    /// </summary>
    class UIPreviewItem : ItemBase
    {
        public const string PATH = "UI/CardUI/PetPreviewItem.prefab";
        InstanceIconItem insIcon;
        UILabel labelName;
        public JSCPetsCfg cfg;
        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            insIcon = new InstanceIconItem(mTransform.Find("Inicon_Icon").gameObject, IconType.Icon_pet);
            labelName = mTransform.Find("Label_name").GetComponent<UILabel>();
            UIEventListener.Get(mTransform.gameObject).onClick = OnClickLookBtn;
        }

        public void UpdateItem(JSCPetsCfg cfg)
        {
            this.cfg = cfg;
            // Same icon condition as the chip row: the request is skipped only while an existing
            // icon is still loading.
            if (insIcon.PetIcon == null || insIcon.IsIconLoading == false)
            {
                insIcon.SetIconType((uint)cfg.id, (UI_Icon icon) =>
                {
                });
            }
            labelName.text = cfg.name;
        }

        public override void OnDestroy()
        {
            // Destroys its own GameObject before base cleanup; the face's OnDestroy reaches this
            // through ClearItemBase.
            GameObject.Destroy(mTransform.gameObject);
            base.OnDestroy();
            insIcon.Clear();
            insIcon = null;
            labelName = null;
        }

        void OnClickLookBtn(GameObject go)
        {
            ALDAREX.FaceCenter.OpenPetLookInfoFace(cfg, 0);
        }
    }
    #endregion
}
