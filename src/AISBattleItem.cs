/*
 * Shows one cross-server arena battle record as a list row. OnAwake finds the child widgets, wires
 * the details button and hides the row. SetData shows the row again and fills it from an
 * AISRecord. That record is stored so the button's click handler can later open the per-round hurt
 * info for both sides.
 */
using UI;
using UnityEngine;

public class AISBattleItem : ItemBase
{
	private UISprite Win;

	private UISprite arrows_sp;

	private UILabel WinCount_txt;

	private UILabel LoseCount_txt;

	private UISprite CheckInfobtn;

	private UILabel LvNum;

	private UILabel Name;

	private UILabel FightingNum;

	private UILabel TimerLable;

	private UILabel content;

	private InstanceIconItem icon;

	/// <summary>
	/// Last record given to SetData; stays null until the first SetData, so clicks before then do
	/// nothing.
	/// </summary>
	private AISRecord aisRecord;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Win = mTransform.Find("WinIcon/Win").GetComponent<UISprite>();
		arrows_sp = mTransform.Find("WinIcon/arrows_sp").GetComponent<UISprite>();
		WinCount_txt = mTransform.Find("WinIcon/WinCount_txt").GetComponent<UILabel>();
		LoseCount_txt = mTransform.Find("WinIcon/LoseCount_txt").GetComponent<UILabel>();
		CheckInfobtn = mTransform.Find("CheckInfobtn").GetComponent<UISprite>();
		LvNum = mTransform.Find("LvNum").GetComponent<UILabel>();
		Name = mTransform.Find("Name").GetComponent<UILabel>();
		FightingNum = mTransform.Find("FightingNum").GetComponent<UILabel>();
		TimerLable = mTransform.Find("TimerLable").GetComponent<UILabel>();
		content = mTransform.Find("content").GetComponent<UILabel>();
		icon = new InstanceIconItem(mTransform.Find("Icons/Icon1"), IconType.Icon_player);
		UIEventListener.Get(CheckInfobtn.gameObject).onClick = delegate
		{
			if (aisRecord != null)
			{
				ALDAREX.FaceCenter.OpenArenaInterServiceHurtInfoPnlFace(aisRecord.ourhurtRoundInfoList, aisRecord.enemyhurtRoundInfoList);
			}
		};
		// The row stays hidden until SetData receives a non-empty data array.
		Hide();
	}

	public override void OnDestroy()
	{
		icon.OnDestroy();
		base.OnDestroy();
		Win = null;
		arrows_sp = null;
		WinCount_txt = null;
		LoseCount_txt = null;
		CheckInfobtn = null;
		LvNum = null;
		Name = null;
		FightingNum = null;
		TimerLable = null;
		icon = null;
		content = null;
	}

	private void Hide()
	{
		base.mTransform.gameObject.SetActive(false);
	}

	public override void SetData(params object[] datas)
	{
		// A null or empty array leaves the row as it was, hidden or showing old data.
		if (datas != null && datas.Length != 0)
		{
			base.mTransform.gameObject.SetActive(true);
			aisRecord = (AISRecord)datas[0];
			// Both labels get the same scoreChange: the win label is prefixed with "+", so 12
			// becomes "+12", and the lose label shows the raw value. Only one of them is made
			// visible below.
			WinCount_txt.text = "+" + aisRecord.scoreChange;
			LoseCount_txt.text = aisRecord.scoreChange.ToString();
			LvNum.text = JSUtil.FormatUIString(50513, aisRecord.lv);
			Name.text = aisRecord.name;
			FightingNum.text = aisRecord.power.ToString();
			// The record time plus the local timezone offset is cast to uint before it is
			// formatted as a date.
			TimerLable.text = JSUtil.FormatUIString(50534, JSUtil.FormatTimeYYMMDD((uint)(aisRecord.time + JSUtil.GetTimeZoneOffset())));
			if (aisRecord.isWin == 1)
			{
				Win.spriteName = "shengli";
				arrows_sp.spriteName = "shangjiantou";
				WinCount_txt.gameObject.SetActive(true);
				LoseCount_txt.gameObject.SetActive(false);
			}
			else
			{
				Win.spriteName = "shibai";
				arrows_sp.spriteName = "xiajiantou";
				WinCount_txt.gameObject.SetActive(false);
				LoseCount_txt.gameObject.SetActive(true);
			}
			icon.SetIconType(delegate
			{
				icon.PlayerIcon.InitHeadOrFrame(aisRecord.head, aisRecord.headFrame);
			});
			// Builds one text with a line per round from our side's list. A dropout round uses its
			// own format string and has no won or lost part.
			string roundsText = "";
			if (aisRecord.ourhurtRoundInfoList != null && aisRecord.ourhurtRoundInfoList.Count > 0)
			{
				for (int i = 0; i < aisRecord.ourhurtRoundInfoList.Count; i++)
				{
					bool roundWon = aisRecord.ourhurtRoundInfoList[i].isWin == 1;
					if (aisRecord.ourhurtRoundInfoList[i].isDropout == 1)
					{
						roundsText += JSUtil.FormatUIString(50553, JSUtil.GetChinasesNum(aisRecord.ourhurtRoundInfoList[i].round));
					}
					else
					{
						roundsText += JSUtil.FormatUIString(50535, JSUtil.GetChinasesNum(aisRecord.ourhurtRoundInfoList[i].round), roundWon ? JSUtil.FormatUIString(50536) : JSUtil.FormatUIString(50537));
					}
				}
			}
			// When the list is null or empty the text is set to an empty string, which clears the
			// rounds from a previous record.
			content.text = roundsText;
		}
	}
}
