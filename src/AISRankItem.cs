/*
 * Shows one player's row in the cross-server arena ranking list. OnAwake finds the child widgets
 * once. SetData fills them from an AISRankInfo and marks the row when it belongs to the local
 * player on the current server. The mediator that pools these rows calls SetData again whenever a
 * row scrolls to a new index.
 */
using UnityEngine;

public class AISRankItem : TopItem
{
	private UISprite mysp;

	private UISprite m_bg0;

	private UISprite m_rank;

	private UILabel m_rankLable;

	private UISprite vip;

	private UILabel vipLable;

	private UILabel level;

	private UILabel name;

	private UILabel power;

	private UILabel sroce;

	private UISprite group;

	private UILabel sName;

	private InstanceIconItem icon;

	/// <summary>
	/// Role ID of the row's player, cast from rankInfo.roleID, used for the own-row check.
	/// </summary>
	private int roleId;

	private AISRankInfo rankInfo;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		mysp = mTransform.Find("mysp").GetComponent<UISprite>();
		m_bg0 = mTransform.Find("bg").GetComponent<UISprite>();
		m_rank = mTransform.Find("Rank").GetComponent<UISprite>();
		m_rankLable = mTransform.Find("Rank/Rank_lable").GetComponent<UILabel>();
		vip = mTransform.Find("vip").GetComponent<UISprite>();
		vipLable = mTransform.Find("vip/Vip_lable").GetComponent<UILabel>();
		level = mTransform.Find("level").GetComponent<UILabel>();
		name = mTransform.Find("name").GetComponent<UILabel>();
		sName = mTransform.Find("sName").GetComponent<UILabel>();
		power = mTransform.Find("power/power_txt").GetComponent<UILabel>();
		icon = new InstanceIconItem(mTransform.Find("Icon"), IconType.Icon_player);
		sroce = mTransform.Find("sroce").GetComponent<UILabel>();
		group = mTransform.Find("group").GetComponent<UISprite>();
	}

	public override void OnDestroy()
	{
		icon.OnDestroy();
		base.OnDestroy();
		mysp = null;
		m_bg0 = null;
		m_rank = null;
		m_rankLable = null;
		vip = null;
		vipLable = null;
		level = null;
		name = null;
		power = null;
		icon = null;
		sroce = null;
		group = null;
	}

	public override void SetData(params object[] datas)
	{
		// Only null is checked; datas[0] must be an AISRankInfo.
		if (datas != null)
		{
			rankInfo = (AISRankInfo)datas[0];
			roleId = (int)rankInfo.roleID;
			int rank = (int)rankInfo.rank;
			// Ranks 1 to 3 show a medal sprite and clear the number label. Any other rank, say 17,
			// hides the sprite and prints "17".
			switch (rank)
			{
			case 1:
				m_rank.enabled = true;
				m_rank.spriteName = "no1icon";
				m_rankLable.text = string.Empty;
				break;
			case 2:
				m_rank.enabled = true;
				m_rank.spriteName = "no2icon";
				m_rankLable.text = string.Empty;
				break;
			case 3:
				m_rank.enabled = true;
				m_rank.spriteName = "no3icon";
				m_rankLable.text = string.Empty;
				break;
			default:
				m_rank.enabled = false;
				m_rankLable.text = rank.ToString();
				break;
			}
			// A row is the player's own only when both the role ID and the server ID match, since
			// the same ID can exist on another server. The own row also has its click handler
			// cleared.
			if (roleId == ALDAREX.GameDataMgr.playerData.ID && rankInfo.serverID == ALDAREX.GameDataMgr.loginData.CurrentServerUnit.server_id)
			{
				mysp.gameObject.SetActive(true);
				UIEventListener.Get(mTransform.gameObject).onClick = null;
			}
			else
			{
				mysp.gameObject.SetActive(false);
			}
			sName.text = JSUtil.FormatUIString(50512, rankInfo.serverID);
			level.text = JSUtil.FormatUIString(7, rankInfo.lv);
			name.text = rankInfo.name;
			power.text = rankInfo.power.ToString();
			sroce.text = JSUtil.GetBrownTxt(JSUtil.FormatUIString(157)) + rankInfo.score;
			// The tier icon comes from the rank config looked up by arenaLv.
			group.spriteName = ALDAREX.GameDataMgr.arenaInterServiceData.GetCrosspvpRankCfgByType((int)rankInfo.arenaLv).icon;
			icon.SetIconType(delegate
			{
				icon.PlayerIcon.InitHeadOrFrame(rankInfo.head, rankInfo.headFrame);
			});
		}
	}
}
