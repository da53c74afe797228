/*
 * Runs a rename panel. OnInit splits role-name config words into surname and given-name lists for
 * the random-name button. Each opening fills the input with the current name stripped of bracket
 * tags and asks the server for the rename count. OK sends the name when it passes JSUtil length
 * checks. Server events close the panel or switch between the cost and info labels, and OnClose
 * removes the listeners added in OnOpen.
 */
using CEvent;
using System.Collections.Generic;
using UnityEngine;
using ZMG;

public class PlayerChangeNameFaceMdt : UI.MediatorBase<PlayerChangeNameFaceView>
{
	private List<string> surnameList;

	private List<string> nameList;

	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.PlayerChangeNameFace);
		}
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		nameList = null;
		surnameList = null;
	}

	public override void OnClose()
	{
		view.NameInput_ip.value = "";
		CEvent.ZEventCenter.RemoveEventListener("EV_CHANGE_ROLE_NAME_OK", OnChangeRoleNameOK);
		CEvent.ZEventCenter.RemoveEventListener("EV_CHANGE_ROLE_NAME_TIMES", OnChangeRoleNameTimes);
	}

	public override void OnOpen()
	{
		view.Label_Cost_txt.gameObject.SetActive(false);
		view.Label_Info_txt.gameObject.SetActive(false);
		MsgGuide.Instance.ReqRoleNameTimes();
		CEvent.ZEventCenter.AddEventListener("EV_CHANGE_ROLE_NAME_OK", OnChangeRoleNameOK);
		CEvent.ZEventCenter.AddEventListener("EV_CHANGE_ROLE_NAME_TIMES", OnChangeRoleNameTimes);
		// The pattern removes bracketed runs of word characters, so "[ab12]Hero" becomes "Hero".
		view.NameInput_txt.text = Util.Replace(ALDAREX.GameDataMgr.playerData.Name, "\\[\\w*\\d*\\]", string.Empty);
		view.NameInput_ip.value = view.NameInput_txt.text;
		AnimStop();
	}

	public override void OnInit()
	{
		Dictionary<int, JSCRoleNameCfg> roleNameCfgDic = CfgMgr.Instance.GetRoleNameCfgDic();
		nameList = new List<string>();
		surnameList = new List<string>();
		// Type 1 words become surnames and type 2 words become given names; other types are
		// ignored.
		foreach (KeyValuePair<int, JSCRoleNameCfg> item in roleNameCfgDic)
		{
			if (item.Value.type == 1)
			{
				surnameList.Add(item.Value.word);
			}
			else if (item.Value.type == 2)
			{
				nameList.Add(item.Value.word);
			}
		}
		roleNameCfgDic = null;
		UIEventListener.Get(view.ok_btn.gameObject).onClick = OnOKClick;
		UIEventListener.Get(view.ran_sp.gameObject).onClick = OnRandomNameClick;
		UIEventListener.Get(view.Cancel_btn.gameObject).onClick = OnCancelClick;
	}

	private void OnCancelClick(GameObject go)
	{
		ALDAREX.FaceCenter.ClosePlayerChangeNameFace();
	}

	private void RandomName()
	{
		// Unity's int Random.Range excludes the maximum, so each index stays inside its list.
		int index = Random.Range(0, surnameList.Count);
		int index2 = Random.Range(0, nameList.Count);
		view.NameInput_txt.text = surnameList[index] + nameList[index2];
		view.NameInput_ip.value = view.NameInput_txt.text;
	}

	private void OnRandomNameClick(GameObject go)
	{
		RandomName();
		view.ran_sp.GetComponent<UISpriteAnimation>().Play();
		// The dice animation plays for 0.2 s, then pauses. OnOpen also pauses it, so the panel
		// opens with it still.
		BehaviourUtil.DelayCall(0.2f, AnimStop);
	}

	private void AnimStop()
	{
		view.ran_sp.GetComponent<UISpriteAnimation>().Pause();
	}

	private void OnOKClick(GameObject go)
	{
		// At two or more renames, nothing is sent when the 100-gold check fails.
		if (ALDAREX.GameDataMgr.playerData.roleNameTimes >= 2f && !ALDAREX.GameDataMgr.playerData.IsGoldFulfil(100u))
		{
			return;
		}
		// The name is sent only when it passes both length checks (not over 21, not under 3).
		// Otherwise the under-4 check chooses between two message strings.
		if (!JSUtil.isGreaterThan(view.NameInput_txt.text, 21) && !JSUtil.isLessThan(view.NameInput_txt.text, 3))
		{
			EDebug.Log(view.NameInput_txt.text);
			MsgGuide.Instance.ReqCreatRole(view.NameInput_txt.text);
		}
		else if (JSUtil.isLessThan(view.NameInput_txt.text, 4))
		{
			ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DEFAULT, 0, JSUtil.FormatUIString(40316));
		}
		else
		{
			ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DEFAULT, 0, JSUtil.FormatUIString(40315));
		}
	}

	private void OnChangeRoleNameOK(CEvent.ZEvent ev)
	{
		ALDAREX.FaceCenter.ClosePlayerChangeNameFace();
	}

	private void OnChangeRoleNameTimes(CEvent.ZEvent ev)
	{
		// At two or more renames, the cost label replaces the info label.
		if (ALDAREX.GameDataMgr.playerData.roleNameTimes >= 2.0)
		{
			view.Label_Cost_txt.gameObject.SetActive(true);
			view.Label_Info_txt.gameObject.SetActive(false);
		}
		else
		{
			view.Label_Cost_txt.gameObject.SetActive(false);
			view.Label_Info_txt.gameObject.SetActive(true);
		}
	}
}
