/*
 * Shows one adventure map card in a carousel: it shows the scene's status markers and animates its
 * scale and position toward a slot set by its distance from the selected map. OnAwake caches the
 * child widgets and tweens and picks the background from sceneID, so sceneID must be assigned
 * before OnAwake. The owner calls UpdateMapItemView with the selected map id. A click dispatches
 * EV_ISUPDATEADVMAP with this card's sceneID, so the owner can reselect and update every card
 * again.
 */
using CEvent;
using UI;
using UnityEngine;

public class PetAdvMapItem : ItemBase
{
    //组件
    private UISprite MapItemBg_sp;
    private BoxCollider MapItemBg_box;

    private UILabel Adving_txt;
    private GameObject Sprite_rightNotify_go;
    private GameObject spEff_go;
    private TweenScale twScale;
    private TweenPosition twPos;

    /// <summary>
    /// Every card except the selected one shrinks to minScale. firstPos and secendPos are y targets
    /// for cards one step away and two or more steps away; zeroPos is the selected card's y target.
    /// </summary>
    float minScale = 0.8f;
    float duration = 0.5f;
    /// <summary>
    /// True until the first UpdateMapItemView, so the first layout snaps into place instead of
    /// animating.
    /// </summary>
    bool isFirst = true;
    float firstPos = 20;
    float secendPos = 70;
    float zeroPos;

    public int sceneID = 0;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        MapItemBg_sp = mTransform.Find("MapItemBg_sp").GetComponent<UISprite>();
        MapItemBg_box = MapItemBg_sp.transform.GetComponent<BoxCollider>();

        Adving_txt = mTransform.Find("MapItemBg_sp/Adving_txt").GetComponent<UILabel>();
        Sprite_rightNotify_go = mTransform.Find("MapItemBg_sp/Sprite_rightNotify_go").gameObject;

        spEff_go = mTransform.Find("MapItemBg_sp/spEff_go").gameObject;

        twScale = mTransform.GetComponent<TweenScale>();
        twPos = mTransform.GetComponent<TweenPosition>();
        MapItemBg_sp.spriteName = ALDAREX.GameDataMgr.petAdventureData.GetMapBgName(sceneID);

        UIEventListener.Get(MapItemBg_sp.gameObject).onClick = OnClick_SelectMap;
    }

    public override void OnDestroy()
    {
        // Reset so that a reused item snaps again on its next first update.
        isFirst = true;
        MapItemBg_sp = null;
        MapItemBg_box = null;
        Sprite_rightNotify_go = null;
        spEff_go = null;
        base.OnDestroy();
    }

    public void UpdateMapItemView(int MapId, bool isUseTwScale)
    {
        PetAdventureData data = ALDAREX.GameDataMgr.petAdventureData;
        // Only the selected card shows the effect and keeps its collider enabled, so only the
        // centred card can be clicked.
        spEff_go.SetActive(MapId == sceneID);
        Sprite_rightNotify_go.SetActive((data.isSceneNoPet(sceneID) && data.isHaveDontBattlePet()) || data.isSceneOkPet(sceneID));
        Adving_txt.gameObject.SetActive(data.isSceneAdvingPet(sceneID));
        // Scenes that are not open are tinted black.
        MapItemBg_sp.color = data.isSceneOpening(sceneID) ? Color.white : Color.black;
        MapItemBg_box.enabled = MapId == sceneID;

        // Each new tween starts from the previous target, so a new selection continues from where
        // the last animation was heading.
        twScale.from = twScale.to;
        twPos.from = twPos.to;
        twScale.to = Vector3.one * minScale;

        // Distance between this card and the selection picks the slot. Example: sceneID 5 with
        // MapId 3 gives 2, so y is secendPos (70) at minScale. Distance 0 gives full scale at
        // zeroPos.
        switch (Mathf.Abs(this.sceneID - MapId))
        {
            case 0:
                twScale.to = Vector3.one;
                twPos.to = new Vector3(mTransform.localPosition.x, zeroPos, mTransform.localPosition.y);
                break;
            case 1:
                twPos.to = new Vector3(mTransform.localPosition.x, firstPos, mTransform.localPosition.y);
                break;
            case 2:
                twPos.to = new Vector3(mTransform.localPosition.x, secendPos, mTransform.localPosition.y);
                break;
            default:
                twPos.to = new Vector3(mTransform.localPosition.x, secendPos, mTransform.localPosition.y);
                break;
        }

        // Zero duration makes the card jump straight to its target on the first call or when the
        // caller turns animation off.
        twScale.duration = (isFirst || !isUseTwScale) ? 0 : duration;
        twPos.duration = (isFirst || !isUseTwScale) ? 0 : duration;

        if (isFirst)
        {
            isFirst = !isFirst;
        }

        // Rewinding before enabling restarts both tweens from their new from values, even if they
        // were already running.
        twScale.ResetToBeginning();
        twScale.enabled = true;
        twPos.ResetToBeginning();
        twPos.enabled = true;
    }

    public void OnClick_SelectMap(GameObject go)
    {
        ZEventCenter.DispatchEvent(new ZEvent("EV_ISUPDATEADVMAP", sceneID));
    }
}
