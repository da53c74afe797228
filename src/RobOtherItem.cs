/*
 * Renders one rob target, either a configured robot or a real player, with name, level, odds text,
 * up to four hero portraits and rob buttons. InitRobotData and InitRoleData both set roleId and
 * itemCfg, which the click handlers read, so one of them must run before a button is pressed.
 * Robot rows get one-rob and five-rob buttons that open the finish face with the item id listed
 * once or five times. Player rows get only the one-rob button, which requests the player's data
 * and enters a random checkpoint when the reply event arrives.
 */
using CEvent;
using System;
using System.Collections.Generic;
using UI;
using UnityEngine;
using ZMG;

public class RobOtherItem : ItemBase
{
	public const string NAME = "UI/RobUI/RobOtherItem.prefab";
	/// <summary>
	/// Set by either Init method; sent with the player-info request and with the rob enter data.
	/// </summary>
	public uint roleId;
	[SerializeField]
	private List<UISprite> icons = new List<UISprite>();
	[SerializeField]
	private List<UISprite> iconsLv = new List<UISprite>();
	[SerializeField]
	private UILabel Label_name_txt;
	[SerializeField]
	private UILabel Label_lv_txt;
	[SerializeField]
	private UILabel Label_odds_txt;
	[SerializeField]
	public GameObject Button_RobOnce_go;
	[SerializeField]
	private UILabel Label_Onekey1_txt;
	[SerializeField]
	public GameObject Button_RobFive_go;
	[SerializeField]
	private UILabel Label_Onekey5_txt;
	private JSCItemCfg itemCfg;
	/// <summary>
	/// Assigned only through SetGuide and passed to the finish face by the robot click handlers.
	/// </summary>
	private bool isGuide;
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Label_name_txt = this.mTransform.Find("Label_name_txt").GetComponent<UILabel>();
		Label_lv_txt = this.mTransform.Find("Label_lv_txt").GetComponent<UILabel>();
		Label_odds_txt = this.mTransform.Find("Label_odds_txt").GetComponent<UILabel>();
		Button_RobOnce_go = this.mTransform.Find("Button_RobOnce_go").gameObject;
		Label_Onekey1_txt = this.mTransform.Find("Button_RobOnce_go/Label_Onekey1_txt").GetComponent<UILabel>();
		Button_RobFive_go = this.mTransform.Find("Button_RobFive_go").gameObject;
		Label_Onekey5_txt = this.mTransform.Find("Button_RobFive_go/Label_Onekey5_txt").GetComponent<UILabel>();
		iconsLv.Add(this.mTransform.Find("role_iconLv1_sp").GetComponent<UISprite>());
		icons.Add(this.mTransform.Find("role_iconLv1_sp/role_icon1_sp").GetComponent<UISprite>());
		iconsLv.Add(this.mTransform.Find("role_iconLv2_sp").GetComponent<UISprite>());
		icons.Add(this.mTransform.Find("role_iconLv2_sp/role_icon2_sp").GetComponent<UISprite>());
		iconsLv.Add(this.mTransform.Find("role_iconLv3_sp").GetComponent<UISprite>());
		icons.Add(this.mTransform.Find("role_iconLv3_sp/role_icon3_sp").GetComponent<UISprite>());
		iconsLv.Add(this.mTransform.Find("role_iconLv4_sp").GetComponent<UISprite>());
		icons.Add(this.mTransform.Find("role_iconLv4_sp/role_icon4_sp").GetComponent<UISprite>());
	}
	public override void OnDestroy()
	{
		UnityEngine.Object.Destroy(this.mTransform.gameObject);
		base.OnDestroy();
		Label_name_txt = null;
		Label_lv_txt = null;
		Label_odds_txt = null;
		Button_RobOnce_go = null;
		Label_Onekey1_txt = null;
		Button_RobFive_go = null;
		Label_Onekey5_txt = null;
		icons.Clear();
		iconsLv.Clear();
	}
	public void SetGuide(bool isGuide)
	{
		this.isGuide = isGuide;
	}
	public void InitRobotData(uint _roleid, int itemId, bool isGuide = false)
	{
		roleId = _roleid;
		itemCfg = CfgMgr.Instance.GetItemCfg(itemId);
		JSCSnatchRobotCfg robotCfg = CfgMgr.Instance.GetSnatchRobotCfg((int)roleId);
		// Robots use the roleType 2 odds table; players use table 1.
		Label_odds_txt.text = getOdds(2, itemCfg.level);
		Label_lv_txt.text = JSUtil.FormatUIString(8, new object[]
		{
			robotCfg.robot_level
		});
		Label_name_txt.text = robotCfg.name;
		JSCHerosCfg heroCfg = CfgMgr.Instance.GetHerosCfg(robotCfg.hero_id1);
		Label_Onekey1_txt.text = JSUtil.FormatUIString(6022, new object[0]);
		Label_Onekey5_txt.text = JSUtil.FormatUIString(6023, new object[0]);
		// Each of the four slots reads hero_idN and hero_levelN from the robot config; when a hero
		// id has no config, that slot's portrait is hidden.
		if (heroCfg != null)
		{
			((Component)icons[0]).gameObject.SetActive(true);
			iconsLv[0].spriteName = HeroData.GetIconQuatily((HERO_EVOLVE_LEVEL)robotCfg.hero_level1);
			icons[0].spriteName = heroCfg.largeIcon;
		}
		else
		{
			((Component)icons[0]).gameObject.SetActive(false);
		}
		JSCHerosCfg heroCfg2 = CfgMgr.Instance.GetHerosCfg(robotCfg.hero_id2);
		if (heroCfg2 != null)
		{
			((Component)iconsLv[1]).gameObject.SetActive(true);
			iconsLv[1].spriteName = HeroData.GetIconQuatily((HERO_EVOLVE_LEVEL)robotCfg.hero_level2);
			icons[1].spriteName = heroCfg2.largeIcon;
		}
		else
		{
			((Component)icons[1]).gameObject.SetActive(false);
		}
		JSCHerosCfg heroCfg3 = CfgMgr.Instance.GetHerosCfg(robotCfg.hero_id3);
		if (heroCfg3 != null)
		{
			((Component)iconsLv[2]).gameObject.SetActive(true);
			iconsLv[2].spriteName = HeroData.GetIconQuatily((HERO_EVOLVE_LEVEL)robotCfg.hero_level3);
			icons[2].spriteName = heroCfg3.largeIcon;
		}
		else
		{
			((Component)icons[2]).gameObject.SetActive(false);
		}
		JSCHerosCfg heroCfg4 = CfgMgr.Instance.GetHerosCfg(robotCfg.hero_id4);
		if (heroCfg4 != null)
		{
			((Component)iconsLv[3]).gameObject.SetActive(true);
			iconsLv[3].spriteName = HeroData.GetIconQuatily((HERO_EVOLVE_LEVEL)robotCfg.hero_level4);
			icons[3].spriteName = heroCfg4.largeIcon;
		}
		else
		{
			((Component)icons[3]).gameObject.SetActive(false);
		}
		Button_RobOnce_go.SetActive(true);
		Button_RobFive_go.SetActive(true);
		// Assigning onClick replaces any earlier handler, so a reused row keeps only the handlers
		// bound by its latest Init.
		UIEventListener.Get(Button_RobOnce_go, 223).onClick = new Action<GameObject>(OnBtn_RobotOnce);
		UIEventListener.Get(Button_RobFive_go, 223).onClick = new Action<GameObject>(OnBtn_RobotFive);
	}
	public void InitRoleData(RobData.Role role, int itemId)
	{
		roleId = role.roleID;
		Label_name_txt.text = role.roleName;
		Label_lv_txt.text = JSUtil.FormatUIString(8, new object[]
		{
			role.roleLv
		});
		itemCfg = CfgMgr.Instance.GetItemCfg(itemId);
		Label_odds_txt.text = getOdds(1, itemCfg.level);
		// Hides every portrait and frame first so that slots filled by an earlier Init do not stay
		// visible.
		for (int i = 0; i < icons.Count; i++)
		{
			((Component)icons[i]).gameObject.SetActive(false);
			((Component)iconsLv[i]).gameObject.SetActive(false);
		}
		// At most min(heroList.Length, 4) heroes are checked, and a location above 4 leaves that
		// slot hidden; for example, heroes at locations 1, 2 and 7 show slots 0 and 1 and leave
		// slot 2 blank.
		for (int i = 0; i < Mathf.Min(role.heroList.Length, icons.Count); i++)
		{
			RobData.RoleHero roleHero = role.heroList[i];
			if (roleHero.location <= 4u)
			{
				((Component)icons[i]).gameObject.SetActive(true);
				((Component)iconsLv[i]).gameObject.SetActive(true);
				((Component)icons[i]).gameObject.SetActive(i < role.heroList.Length);
				JSCHerosCfg heroCfg = CfgMgr.Instance.GetHerosCfg((int)roleHero.heroID);
				icons[i].spriteName = heroCfg.largeIcon;
				iconsLv[i].spriteName = HeroData.GetIconQuatily((HERO_EVOLVE_LEVEL)roleHero.evolveLevel);
			}
		}
		Button_RobOnce_go.SetActive(true);
		Button_RobFive_go.SetActive(false);
		UIEventListener.Get(Button_RobOnce_go).onClick = new Action<GameObject>(OnBtn_RobOnce);
	}
	private void OnBtn_RobOnce(GameObject obj)
	{
		if (!ALDAREX.GameDataMgr.playerData.IsJingLiFulfil(2u))
		{
			return;
		}
		// While a protect time is still running, the request waits until the dialog invokes the
		// supplied action.
		if (ALDAREX.GameDataMgr.robData.GetCurProtectTime() > 0)
		{
			ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(6019, new object[0]), DialogType.Cancel_Sure, new Action[]
			{
				delegate
				{
					ZEventCenter.AddEventListener("GET_OTHEE_PLAYER_DATA", new EventFunc<ZEvent>(GetOtherPlayerDataBack));
					MsgHero.Instance.ReqCheckPlayerInfo(roleId);
				}
			}, null, false, true, 0, 0, false);
			return;
		}
		MsgHero.Instance.ReqCheckPlayerInfo(roleId);
		ZEventCenter.AddEventListener("GET_OTHEE_PLAYER_DATA", new EventFunc<ZEvent>(GetOtherPlayerDataBack));
	}
	private void GetOtherPlayerDataBack(ZEvent ev)
	{
		// Removes itself first, so one reply leads to one checkpoint entry. It then records the
		// item as the current debris and stores the item and target for the enter request, before
		// entering a random checkpoint from the list returned for big type 9.
		ZEventCenter.RemoveEventListener("GET_OTHEE_PLAYER_DATA", new EventFunc<ZEvent>(GetOtherPlayerDataBack));
		ALDAREX.GameDataMgr.robData.CurdebrisId = (uint)itemCfg.id;
		MsgRob.Instance.SetReqRobFubenEnterData((uint)itemCfg.id, roleId);
		ALDAREX.LevelMgr.EnterCheckPoint(ALDAREX.GameDataMgr.levelData.GetRandomIdByList(ALDAREX.GameDataMgr.levelData.GetCheckpointCfgListByBigType(9)), "", COUNTRY.NONE, OFFICE_NAME.NONE, "", 0u, 0u, "", false, FunctionFightType.FFT_None);
	}
	public void OnBtn_RobotOnce(GameObject obj)
	{
		if (!ALDAREX.GameDataMgr.playerData.IsJingLiFulfil(2u))
		{
			return;
		}
		// Besides IsJingLiFulfil(2), Jingli must reach the int_value of config entry 30; below
		// that value a floating error is shown.
		if (ALDAREX.GameDataMgr.playerData.Jingli < CfgMgr.Instance.GetAllConfigCfg(30).int_value)
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_DATA_COMMON_ERROR, 0, new object[]
			{
				JSUtil.FormatUIString(20017, new object[0])
			});
			return;
		}
		// A held count above zero for this item id blocks the rob.
		if (ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)itemCfg.id, 0u).num > 0u)
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_DATA_COMMON_ERROR, 0, new object[]
			{
				JSUtil.FormatUIString(6047, new object[0])
			});
			return;
		}
		// The finish face receives the rob count, a list with the item id once per rob, and
		// isGuide.
		ALDAREX.FaceCenter.OpenRobFinishFace(new object[]
		{
			1,
			new List<int>
			{
				itemCfg.id
			},
			isGuide
		});
	}
	public void OnBtn_RobotFive(GameObject obj)
	{
		// Five-rob checks that function 45 is open and uses IsJingLiFulfil(10) in place of 2; it
		// does not check the Jingli threshold.
		if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(45, true))
		{
			return;
		}
		if (!ALDAREX.GameDataMgr.playerData.IsJingLiFulfil(10u))
		{
			return;
		}
		if (ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)itemCfg.id, 0u).num > 0u)
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_DATA_COMMON_ERROR, 0, new object[]
			{
				JSUtil.FormatUIString(6047, new object[0])
			});
			return;
		}
		ALDAREX.FaceCenter.OpenRobFinishFace(new object[]
		{
			5,
			new List<int>
			{
				itemCfg.id,
				itemCfg.id,
				itemCfg.id,
				itemCfg.id,
				itemCfg.id
			},
			isGuide
		});
	}
	/// <summary>
	/// For the same quality, robots get the next text id and colour down from players; for example,
	/// quality 4 gives 6026 in orange for a player and 6027 in purple for a robot. A quality
	/// outside 3 to 6, or any other roleType, returns an empty string.
	/// </summary>
	private string getOdds(int roleType, int itemquatily)
	{
		string result = "";
		if (roleType == 1)
		{
			switch (itemquatily)
			{
			case 3:
				result = JSUtil.GetRedTxt(JSUtil.FormatUIString(6025, new object[0]));
				break;
			case 4:
				result = JSUtil.GetOrangeTxt(JSUtil.FormatUIString(6026, new object[0]));
				break;
			case 5:
				result = JSUtil.GetPurpleTxt(JSUtil.FormatUIString(6027, new object[0]));
				break;
			case 6:
				result = JSUtil.GetBlueTxt(JSUtil.FormatUIString(6028, new object[0]));
				break;
			}
		}
		else if (roleType == 2)
		{
			switch (itemquatily)
			{
			case 3:
				result = JSUtil.GetOrangeTxt(JSUtil.FormatUIString(6026, new object[0]));
				break;
			case 4:
				result = JSUtil.GetPurpleTxt(JSUtil.FormatUIString(6027, new object[0]));
				break;
			case 5:
				result = JSUtil.GetBlueTxt(JSUtil.FormatUIString(6028, new object[0]));
				break;
			case 6:
				result = JSUtil.GetGreenTxt(JSUtil.FormatUIString(6029, new object[0]));
				break;
			}
		}
		return result;
	}
}
