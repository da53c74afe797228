/*
 * Drives one city button on the camp-fight main screen. OnAwake caches its child objects and
 * derives cityId from the button's GameObject name. UpdateView redraws the button from the shared
 * campFightData according to the system phase: the person count and sign-state effect while
 * joining or allocating, and the owner's flag animation and the player's rank while fighting. A
 * click plays the button animation, then after 0.25 s requests the phase's data from the server. A
 * one-shot event listener opens the next screen when the reply arrives.
 */
using CEvent;
using Ixlarel.Asset;
using UnityEngine;

public partial class CampFightMainFaceMdt
{
  private class UICFCityInfo : UI.ItemBase
  {
    public CITY_ID cityId;
    private GameObject objReadying;
    private UILabel labelPersonNum;
    private GameObject effect_sign;
    private GameObject objEffect;
    private GameObject objFighting;
    private UISprite spriteQizhi;
    private Animator cityBtnAnimator;
    private UILabel labelMyRank;
    /// <summary>
    /// Last sign state whose effect was requested. Starting at NONE means the first GIVEUP, NORMAL
    /// or IMPORT state seen always loads an effect; later redraws reload only when the state
    /// changes.
    /// </summary>
    private CITY_SIGN_STATE cityState = CITY_SIGN_STATE.NONE;
    /// <summary>
    /// Handle of the pending delayed click handler, stopped on the next click.
    /// </summary>
    private uint delayBtnClickId;

    public override void OnAwake(GameObject viewGO)
    {
      base.OnAwake(viewGO);
      objReadying = mTransform.Find("Obj_readying").gameObject;
      labelPersonNum = objReadying.transform.Find("Sprite_personNum/Label").GetComponent<UILabel>();
      effect_sign = objReadying.transform.Find("Effect_sign").gameObject;
      objFighting = mTransform.Find("Obj_fighting").gameObject;
      spriteQizhi = objFighting.transform.Find("Sprite_qizhi").GetComponent<UISprite>();
      cityBtnAnimator = mTransform.GetComponent<Animator>();
      labelMyRank = objFighting.transform.Find("Sprite_rank/Label_rank").GetComponent<UILabel>();
      // If the GameObject name matches none of the five cases, cityId keeps its default value.
      InitCityID();
      UIEventListener.Get(viewGO).onClick = OnClickBtn;
    }

    private void InitCityID()
    {
      // The mapping depends on the exact button names in the prefab; renaming a button there
      // leaves its cityId unset.
      switch (mTransform.gameObject.name)
      {
        case "Button_xuChang":
          cityId = CITY_ID.CT_XUCHANG;
          break;
        case "Button_changAn":
          cityId = CITY_ID.CT_CHANGAN;
          break;
        case "Button_luoYang":
          cityId = CITY_ID.CT_LUOYANG;
          break;
        case "Button_chengDu":
          cityId = CITY_ID.CT_CHENGDU;
          break;
        case "Button_jianYe":
          cityId = CITY_ID.CT_JIANYE;
          break;
      }
    }

    public void UpdateView()
    {
      CFCityUnit cityUnit = ALDAREX.GameDataMgr.campFightData.GetCityUnit(cityId);
      // Both groups are hidden first, so only the current phase's group shows; in any other phase,
      // such as UNOPEN, neither is visible.
      objReadying.SetActive(false);
      objFighting.SetActive(false);
      CAMPFIGHT_OPEN_STATE fightState = ALDAREX.GameDataMgr.campFightData.GetCampFightSysState();
      switch (fightState)
      {
        case CAMPFIGHT_OPEN_STATE.FREE_JOIN:
        case CAMPFIGHT_OPEN_STATE.ALLOCATION:
          if (!objReadying.activeSelf)
          {
            objReadying.SetActive(true);
          }
          // UI string 4014 filled with the current and maximum person counts, for example 3 and
          // 10.
          labelPersonNum.text = JSUtil.FormatUIString(4014, cityUnit.personNum, cityUnit.cfg.maxPersonNum);
          // Each of the three sign states loads its own effect prefab asynchronously, and
          // LoadEffect swaps it in. Any other state destroys the current effect.
          switch (cityUnit.signState)
          {
            case CITY_SIGN_STATE.GIVEUP:
              if (cityState != cityUnit.signState)
              {
                cityState = cityUnit.signState;
                AssetMgr.LoadAssetAsync("Effect/ui_zhenyingzhan_jinzhi.prefab", LoadEffect);
              }
              break;
            case CITY_SIGN_STATE.NORMAL:
              if (cityState != cityUnit.signState)
              {
                cityState = cityUnit.signState;
                AssetMgr.LoadAssetAsync("Effect/ui_zhenyingzhan_jingong.prefab", LoadEffect);
              }
              break;
            case CITY_SIGN_STATE.IMPORT:
              if (cityState != cityUnit.signState)
              {
                cityState = cityUnit.signState;
                AssetMgr.LoadAssetAsync("Effect/ui_zhenyingzhan_jizhong.prefab", LoadEffect);
              }
              break;
            default:
              if (null != objEffect)
              {
                GameObject.Destroy(objEffect);
                objEffect = null;
              }
              break;
          }
          break;
        case CAMPFIGHT_OPEN_STATE.FIGHTING:
          objFighting.SetActive(true);
          UISpriteAnimation spriteAnimation = spriteQizhi.transform.GetComponent<UISpriteAnimation>();
          // NONE uses a shifted flag position and 9 frames per second; the four countries sit at
          // the origin at 5 frames per second, each with its own sprite name prefix.
          switch (cityUnit.country)
          {
            case COUNTRY.NONE:
              spriteQizhi.transform.localPosition = new Vector3(-54.0f, -15.0f, 0.0f);
              spriteAnimation.framesPerSecond = 9;
              spriteAnimation.namePrefix = "none_0";
              break;
            case COUNTRY.WEI:
              spriteQizhi.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
              spriteAnimation.framesPerSecond = 5;
              spriteAnimation.namePrefix = "wei_0";
              break;
            case COUNTRY.SHU:
              spriteQizhi.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
              spriteAnimation.framesPerSecond = 5;
              spriteAnimation.namePrefix = "shu_0";
              break;
            case COUNTRY.WU:
              spriteQizhi.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
              spriteAnimation.framesPerSecond = 5;
              spriteAnimation.namePrefix = "wu_0";
              break;
            case COUNTRY.QUN:
              spriteQizhi.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
              spriteAnimation.framesPerSecond = 5;
              spriteAnimation.namePrefix = "qun_0";
              break;
          }
          // Resizes the sprite to the native size of its current sprite after the animation
          // settings change.
          spriteQizhi.MakePixelPerfect();
          labelMyRank.text = cityUnit.myRank.ToString();
          break;
      }
    }

    public override void OnDestroy()
    {
      // Removes both reply listeners in case a request is still pending, so a late reply does not
      // reach a destroyed item.
      ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_TEAM_PLAYER", ResTeamPlayers);
      ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_CITY_TEAM", ResCityTeams);
      base.OnDestroy();
      objReadying = null;
      labelPersonNum = null;
      effect_sign = null;
      objFighting = null;
      spriteQizhi = null;
      cityBtnAnimator = null;
      // The effect is an instance this item created in LoadEffect, so it is destroyed here along
      // with the item.
      if (null != objEffect)
      {
        GameObject.Destroy(objEffect);
        objEffect = null;
      }
      labelMyRank = null;
    }

    private void OnClickBtn(GameObject go)
    {
      PlayBtnClickAniamtion();
      // Cancels any handler still waiting, so several clicks within 0.25 s lead to a single
      // ClickBtnHandle call.
      BehaviourUtil.StopCoroutine(delayBtnClickId);
      delayBtnClickId = BehaviourUtil.DelayCall(0.25f, ClickBtnHandle);
    }

    private void ResTeamPlayers(ZEvent ev)
    {
      // Removing the listener first makes it fire once per request.
      ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_TEAM_PLAYER", ResTeamPlayers);
      ALDAREX.FaceCenter.OpenCampFightJoinCityFace(cityId);
    }

    private void ResCityTeams(ZEvent ev)
    {
      ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_CITY_TEAM", ResCityTeams);
      System.Collections.Generic.List<CampFightTeamData> teamList = new System.Collections.Generic.List<CampFightTeamData>();
      // The reply's args must be a CampFightTeamData array; any other type makes this cast throw
      // InvalidCastException.
      CampFightTeamData[] teamDataArry = (CampFightTeamData[])ev.args;
      for (int i = 0; i < teamDataArry.Length; i++)
      {
        teamList.Add(teamDataArry[i]);
      }
      ALDAREX.FaceCenter.OpenCampFightCityInfoFace(cityId, teamList);
    }

    private void ClickBtnHandle()
    {
      // Restores the button's resting scale and stops the animator that PlayBtnClickAniamtion
      // started.
      mTransform.localScale = Vector3.one;
      cityBtnAnimator.enabled = false;
      // FREE_JOIN asks for team players and then opens the join screen. In ALLOCATION, a player
      // with office WANG goes straight to team selection, while others fetch the city's teams.
      // FIGHTING fetches the city's teams for the city info screen. UNOPEN only logs.
      switch (ALDAREX.GameDataMgr.campFightData.GetCampFightSysState())
      {
        case CAMPFIGHT_OPEN_STATE.UNOPEN:
          EDebug.Log("阵营战系统功能未开启......");
          break;
        case CAMPFIGHT_OPEN_STATE.FREE_JOIN:
          // Registered before the request is sent, so the reply is heard; ResTeamPlayers removes
          // it again.
          ZEventCenter.AddEventListener("EV_CAMPFIGHT_TEAM_PLAYER", ResTeamPlayers);
          MsgCampFight.Instance.ReqTeamPlayers((uint)ALDAREX.GameDataMgr.playerData.Country, (uint)cityId);
          break;
        case CAMPFIGHT_OPEN_STATE.ALLOCATION:
          if (ALDAREX.GameDataMgr.playerData.Office == OFFICE_NAME.WANG)
          {
            ALDAREX.FaceCenter.OpenCampFightSeleteTeamFace(cityId);
          }
          else
          {
            ZEventCenter.AddEventListener("EV_CAMPFIGHT_CITY_TEAM", ResCityTeams);
            MsgCampFight.Instance.ReqCityTeams((uint)cityId);
          }
          break;
        case CAMPFIGHT_OPEN_STATE.FIGHTING:
          ZEventCenter.AddEventListener("EV_CAMPFIGHT_CITY_TEAM", ResCityTeams);
          MsgCampFight.Instance.ReqCityTeams((uint)cityId);
          break;
      }
    }

    private void PlayBtnClickAniamtion()
    {
      cityBtnAnimator.enabled = true;
      // Plays the first layer's default state from the start.
      cityBtnAnimator.Play(0);
    }

    /// <summary>
    /// Callback of LoadAssetAsync. It destroys any existing effect, then instantiates the loaded
    /// prefab under effect_sign. If two loads overlap, the callback that runs last leaves its
    /// effect in place.
    /// </summary>
    private void LoadEffect(ABLoadOperation.AssetOperation ao)
    {
      if (null != objEffect)
      {
        GameObject.Destroy(objEffect);
        objEffect = null;
      }
      objEffect = GameObject_Instantiate.Instantiate((GameObject)ao.GetAsset());
      GameObject_Hierarchy.ChangeParent(objEffect, effect_sign, true);
    }
  }
}
