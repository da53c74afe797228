/*
 * Shows a camp-fight opponent, or the player's own slot, as a hero model; opponents also get
 * labels and difficulty effects. OnAwake must be told isOwn. Only the non-own form looks up labels
 * and effects, so UpdateViewEnemy needs isOwn false, while UpdateViewOwn only refreshes the model.
 * RefreshModel picks a hero station config from country and office and loads the hero prefab
 * asynchronously. LoadModelFinish then places it under Obj_modelInfo, styles it and wires its
 * click to open the ready face.
 */
using Ixlarel.Asset;
using UI;
using UnityEngine;

public class CFMyFightItem  : ItemBase
{
    public CFPlayerUnit data;

    private UILabel labelCount;
    private UILabel labelCommander;
    private UILabel labelPlayerName;
    private UILabel labelPower;
    private UILabel labelWinScore;
    private GameObject objModelInfo;
    private GameObject objHeroModel;
    private GameObject objEffect_simple;
    private GameObject objEffect_nomal;
    private GameObject objEffect_diffcut;

   private  JSCFightforHeroStationCfg heroStationCfg;
    /// <summary>
    /// Bumped on each RefreshModel so that callbacks from older loads can tell they are stale.
    /// </summary>
    private int loadSerial;

    /// <summary>
    /// An overload beside ItemBase's OnAwake that adds isOwn. With isOwn true, the label and effect
    /// fields stay null.
    /// </summary>
    public void OnAwake(GameObject viewGO ,bool isOwn = false)
    {
        base.OnAwake(viewGO);
        if (!isOwn)
        {
            labelCount = mTransform.Find("Obj_uiInfo/Label_country").GetComponent<UILabel>();
            labelCommander = mTransform.Find("Obj_uiInfo/Label_commander").GetComponent<UILabel>();
            labelPlayerName = mTransform.Find("Obj_uiInfo/Label_name").GetComponent<UILabel>();
            labelPower = mTransform.Find("Obj_uiInfo/Label_power_tile/Label_power").GetComponent<UILabel>();
            labelWinScore = mTransform.Find("Obj_uiInfo/Label_score_tile/Label_score").GetComponent<UILabel>();
            objEffect_simple = mTransform.Find("Obj_effect/ui_zhenyingzhan_guang_lan").gameObject;
            objEffect_nomal = mTransform.Find("Obj_effect/ui_zhenyingzhan_guang_zi").gameObject;
            objEffect_diffcut = mTransform.Find("Obj_effect/ui_zhenyingzhan_guang_cheng").gameObject;
        }

        objModelInfo = mTransform.Find("Obj_modelInfo").gameObject;
    }

    public void UpdateViewEnemy(CFPlayerUnit playerData)
    {
        data = playerData;
        RefreshUI();
        RefreshModel();
    }

    public void UpdateViewOwn(CFPlayerUnit playerData)
    {
        data = playerData;
        RefreshModel();
    }
   
    public override void OnDestroy()
    {
        base.OnDestroy();
        labelCount = null;
        labelCommander = null;
        labelPlayerName = null;
        labelPower = null;
        labelWinScore = null;
        objModelInfo = null;
        objEffect_simple = null;
        objEffect_nomal = null;
        objEffect_diffcut = null;
        objHeroModel = null;
    }

    private void RefreshUI()
    {
        labelCount.text = FightForData.GetCountryName(data.country);
        labelCommander.text = FightForData.GetOfficeName(data.country, data.office);
        labelPlayerName.text = data.name;
        labelPower.text = EString.EFormat("{0}", data.power);
        labelWinScore.text = JSUtil.FormatUIString(4072, data.winScore);
        // Exactly one effect shows for difficulty 1, 2 or 3; any other value hides all three.
        objEffect_simple.SetActive(data.difficulty == 3);
        objEffect_nomal.SetActive(data.difficulty == 2);
        objEffect_diffcut.SetActive(data.difficulty == 1);
    }

    private void RefreshModel()
    {
        // The old model is destroyed first, so a refresh does not leave the previous model beside
        // the new one.
        if (null != objHeroModel)
        {
            GameObject.Destroy(objHeroModel);
            objHeroModel = null;
        }
        // There are seven stations per country, indexed by office: country 2 with office 3 gives
        // (2 - 1) * 7 + 3 = 10.
        int heroStationId = ((int)data.country - 1) * 7 + (int)data.office ;
        heroStationCfg = CfgMgr.Instance.GetFightforHeroStationCfg(heroStationId);
        int heroId = heroStationCfg.heroId;
        // heroId and loadId are captured here for the completion check in the callback.
        int loadId = ++loadSerial;
        AssetMgr.LoadAssetAsync(
            "CombatUnit/"+ ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)heroStationCfg.heroId).ResourcesName + ".prefab",
            (ao) => {
                // A late load is ignored if a newer refresh has started or the slot is gone.
                if(heroId== heroStationCfg.heroId && loadId == loadSerial && null != objModelInfo)
                    LoadModelFinish(ao);
            }
        );
    }

    private void LoadModelFinish(Ixlarel.Asset.ABLoadOperation.AssetOperation ao)
    {
        HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)heroStationCfg.heroId);
        objHeroModel = (GameObject_Instantiate.Instantiate(((GameObject)ao.GetAsset())) as GameObject);
        objHeroModel.transform.parent = objModelInfo.transform;
        NGUITools.SetLayer(objHeroModel, LayerMask.NameToLayer("UIHero"));
        // Scale, yaw and position all come from the station config.
        objHeroModel.transform.localScale = Vector3.one * heroStationCfg.cfScale;
        objHeroModel.transform.localRotation = Quaternion.Euler(new Vector3(0, heroStationCfg.cfRotate_y,0));
        objHeroModel.transform.localPosition = new Vector3(heroStationCfg.cfPos_x,heroStationCfg.cfPos_y, heroStationCfg.cfPos_z);
        objHeroModel.transform.GetComponent<AnimationRunner>().Play(heroStationCfg.animation,0,false);
        BoxCollider selectCld = objHeroModel.transform.GetComponent<BoxCollider>();
        // A box 1.8 high centred at 0.9 spans from the model's feet to 1.8 units up and serves as
        // the click target.
        selectCld.size = new Vector3(1, 1.8f, 1);
        selectCld.center = new Vector3(0, 0.9f, 0);
        UIEventListener.Get(objHeroModel).onClick = OnClickEnterBtn;

        JSUtil.ChangeShader(objHeroModel, heroUnit.UIShowColor,false, "Custom/HanGuoJueSe", "JusGameShader/Characters/CharactersTemplateWithNormal");
       var particles= objHeroModel.transform.GetComponentsInChildren<ParticleSystem>();
        foreach (var p in particles)
        {
            p.gameObject.SetActive(false);
        }
        
    }

    private void OnClickEnterBtn(GameObject go)
    {
        // Clicking the player's own unit does nothing; any other unit opens the fight ready face
        // for data.
        if (data.id == ALDAREX.GameDataMgr.playerData.ID) return;
        ALDAREX.FaceCenter.OpenCampFightingReadyFace(data);
    }
}
