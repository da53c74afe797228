/*
 * Shows one rune in a preview list, with its goods icon and its name and level from the item
 * config, and a click opens the rune info face in preview mode for the stored rune id.
 */
using UnityEngine;
using UI;

public class PrayPreviewItem : ItemBase
{
    public const string NAME = "UI/CardUI/PrayPreviewItem.prefab";

    InstanceIconItem inicon;
    UILabel labelName;
    uint runeID;
    JSCItemCfg cfg;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        inicon = new InstanceIconItem(mTransform.Find("RuneIcon"), IconType.Icon_goods);

        labelName = mTransform.Find("RuneName").GetComponent<UILabel>();

        UIEventListener.Get(mTransform.gameObject).onClick = OnOpenInfoFace;
    }

    private void OnOpenInfoFace(GameObject go)
    {
        // The preview mode and the id are stored before the face opens, so the face can read them
        // when it opens.
        MingGeShuXinFaceMdt.runeOpenType = MingGeShuXinFaceMdt.RuneOpenType.Preview;
        ALDAREX.GameDataMgr.mingGeData.previewRuneID = runeID;
        ALDAREX.FaceCenter.OpenMingGeShuXinFace(runeID.ToString(), 0, 0, 0);
    }

    public void UpdateView(uint runeID)
    {
        this.runeID = runeID;

        cfg = CfgMgr.Instance.GetItemCfg((int)runeID);

        // A new icon load starts only when no icon exists or none is loading; the callback reads
        // this.runeID when it runs, so it uses the latest id.
        if (inicon.GoodsIcon == null || !inicon.IsIconLoading)
        {
            inicon.SetIconType(() => { inicon.GoodsIcon.Initialize(this.runeID); });
        }

        JSUtil.SetNameStr(labelName, cfg.name, cfg.level);
    }

    public override void OnDestroy()
    {
        // The GameObject is destroyed before the base cleanup, and the icon is cleared afterwards.
        Object.Destroy(mTransform.gameObject);
        base.OnDestroy();

        inicon.Clear();
        inicon = null;
        labelName = null;
    }
}
