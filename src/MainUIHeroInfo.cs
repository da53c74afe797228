/*
 * Shows a hero's level and name, its star row and a tip marker, and wires an enter button that
 * opens the team view for that hero. UpdatePanel binds the hero ID and model, places the item, and
 * fills in the label and stars. ResShakeData shows the tip only when shaking is available and this
 * hero is the first entry in the fighting list. It runs on every update and on the
 * "EV_SHAKE_13801" event, which is registered in OnAwake and removed in OnDestroy.
 */
using CEvent;
using UI;
using UnityEngine;
using System.Collections.Generic;

public class MainUIHeroInfo : ItemBase
{
	//hero info prefab path
    public const string PATH = "UI/MainUI/MainUIheroInfo.prefab";

    public uint ID;

    private UILabel 	label_lvAndName;
    private UIGrid 		grid;
    private GameObject 	inforTip;
    public GameObject 	btn_enter;
    private GameObject  heroModel;

    public override void OnAwake(GameObject viewGO)
    {
        //绑定panel
        base.OnAwake(viewGO);
        label_lvAndName = mTransform.Find("Label_lvAndName").GetComponent<UILabel>();
        grid = mTransform.Find("Grid_star").GetComponent<UIGrid>();
        btn_enter = mTransform.Find("Button_enter").gameObject;

        for (int i = 0; i < grid.transform.childCount; ++i )
        {
            GameObject star = grid.transform.GetChild(i).gameObject;
            starList.Add(star);
        }
        inforTip = mTransform.Find("Obj_inforTip").gameObject;
        inforTip.SetActive(false);
        UIEventListener.Get(btn_enter).onClick = OnEnterHeroInfoUI;
        CEvent.ZEventCenter.AddEventListener("EV_SHAKE_13801", ResShakeData);
    }

    //destory panel
    public override void OnDestroy()
    {
        // Removes the listener before the object is destroyed and its references are cleared.
        CEvent.ZEventCenter.RemoveEventListener("EV_SHAKE_13801", ResShakeData);
        GameObject.Destroy(mTransform.gameObject);
        base.OnDestroy();
        starList.Clear();
        label_lvAndName = null;
        grid = null;
        btn_enter = null;
        inforTip = null;
        heroModel = null;
    }

    //update panel
    public void UpdatePanel(uint id, GameObject heroModel, Vector3 pos)
    {
        ID = id;
        this.heroModel = heroModel;
        // Sets the world position first, then pins the local y to 151 and z to 0, so only the x
        // value follows pos.
        this.mTransform.position = pos;
        Vector3 tempPos = mTransform.localPosition;
        mTransform.localPosition = new Vector3(tempPos.x, 151, 0);
        HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ID);
        label_lvAndName.text = JSUtil.FormatUIString(500287, new object[] { heroUnit.lv, heroUnit.NameQty });

		// Awakened heroes show red stars counted by awake level, and the others show normal stars
		// counted by star level. For example, awake level 2 with a five-star grid shows the first
		// two red stars.
		for (int i = 0; i < starList.Count; i++) {
			if (heroUnit.heroAwakeLv > 0) {
				starList [i].GetComponent<UISprite> ().spriteName = "pinzhistar(red)";
				starList [i].SetActive (i < heroUnit.heroAwakeLv);
			} else {
				starList [i].GetComponent<UISprite> ().spriteName = "xingji_xingxing";
				starList [i].SetActive (i < heroUnit.starLevel);
			}
		}

        // Repositions the grid so it lays out only the stars that stayed active.
        grid.repositionNow = true;
        // Hands the model's transform to the button's SpinWithMouse component as its target.
        btn_enter.transform.GetComponent<SpinWithMouse>().target = heroModel.transform;

        // Passes a null event to refresh the tip now rather than waiting for the next shake event.
        ResShakeData(null);
    }

    private void ResShakeData(CEvent.ZEvent ev)
    {
        // Returns early when inforTip is null, as it is after OnDestroy has cleared it.
        if (null == inforTip)
        {
            return;
        }
        if (ALDAREX.GameDataMgr.shakeData.CanShake() && ID == ALDAREX.GameDataMgr.playerData.Fighting[0].heroID)
        {
            inforTip.SetActive(true);
            inforTip.GetComponent<UITweener>().PlayForward();
            inforTip.GetComponentInChildren<UILabel>().text = JSUtil.FormatUIString(4606);
        }
        else
        {
            inforTip.SetActive(false);
            inforTip.GetComponent<UITweener>().ResetToBeginning();
        }
    }

    /// <summary>
    /// Filled in OnAwake in grid child order, so index i holds the (i+1)th star.
    /// </summary>
    private List<GameObject> starList = new List<GameObject>();

    private void OnEnterHeroInfoUI(GameObject go)
    {
        // Stores the selected hero ID before the team face opens.
        ALDAREX.GameDataMgr.heroData.CurSeleteHeroId = ID;
        ALDAREX.FaceCenter.OpenTeamFace();
    }
}
