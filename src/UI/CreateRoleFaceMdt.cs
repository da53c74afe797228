/*
 * Runs the name-entry panel for a new role. OnInit splits the role-name config into surname and
 * given-name pools, wires the OK and random buttons and three name events, and fills in a random
 * name. OnOKClick either skips creation for a role whose name already differs from its id, or
 * checks the entered text's length and sends a create request. The success handler closes the
 * panel, requests saving guide id 999997 and activates that guide group. Every listener added in
 * OnInit is removed in OnDestroy.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using CEvent;
using ZMG;

namespace UI
{
	public class CreateRoleFaceMdt : MediatorBase<CreateRoleFaceView>
	{
		private List<string> surnameList;
		private List<string> nameList;
		public override PanelVO uiData
		{
			get
			{
				return PanelData.GetPanelVO(PanelID.CreateRoleFace);
			}
		}

		public override void OnClose()
		{
			view.NameInput_ip.value = "";
			// The main panel is reopened through an event, but only when isOpenFace reports it.
			if (ALDAREX.UIMgr.isOpenFace(PanelID.MainFace))
			{
				ZEventCenter.DispatchEvent ( new ZEvent("OPEN_PANEL",(int)PanelID.MainFace));
			}
		}

		public override void OnOpen()
		{
			ZMG.GlobalGOMgr.UnLock2DTouchEvent("LOCKOPENCREATEROLE");
			//眨眼动画
			view.ran_sp.GetComponent<UISpriteAnimation>().Pause();
			if (GuideMgr.isAutoGuide)
			{
				// In auto-guide mode, after 0.1 seconds the panel fills in a name built from the
				// stored location id and submits it with no user input. OnOKClick ignores its
				// argument, so passing null is fine.
				BehaviourUtil.DelayCall (0.1f, delegate
				{
					view.NameInput_txt.text = EString.EFormat ("账号{0}",PlayerPrefs.GetInt ("_locationID"));
					OnOKClick (null);
				});
			}
		}

		public override void OnInit()
		{
			Dictionary<int,JSCRoleNameCfg> dic = CfgMgr.Instance.GetRoleNameCfgDic();
			nameList = new List<string>();
			surnameList = new List<string>();
			foreach (var item in dic)
			{
				//姓
				if (item.Value.type == 1)
				{
					surnameList.Add(item.Value.word);
				}
				//名
				else if (item.Value.type == 2)
				{
					nameList.Add(item.Value.word);
				}
			}
			dic = null;
			UIEventListener.Get(view.ok_btn.gameObject).onClick = OnOKClick;
			UIEventListener.Get(view.ran_sp.gameObject).onClick = OnRandomNameClick;
			ZEventCenter.AddEventListener ("EV_CHANGE_ROLE_NAME", OnChangeRoleName);
			ZEventCenter.AddEventListener ("EV_CHANGE_ROLE_NAME_OK", OnChangeRoleNameOK);
			ZEventCenter.AddEventListener ("EV_CHANGE_ROLE_NAME_LOSE", OnChangeRoleNameLose);
			//随机名字
			RandomName();
		}
		void OnChangeRoleNameOK(ZEvent ev)
		{
			ALDAREX.FaceCenter.CloseCreateRoleFace ();
			MsgGuide.Instance.ReqSaveGuideID (999997);
			ALDAREX.GameDataMgr.guideData.ActivedGuideGroup(999997);
		}
		void OnChangeRoleNameLose(ZEvent ev)
		{
		}
		private void RandomName()
		{
			// Both pools must be non-empty, because the random indices are used directly.
			// Random.Range with int bounds excludes the upper bound, so each index falls inside
			// its list. The name is written to both the label and the input value so the two
			// agree.
			int surnameIndex = UnityEngine.Random.Range(0, surnameList.Count);
			int nameIndex = UnityEngine.Random.Range(0, nameList.Count);
			view.NameInput_txt.text = surnameList[surnameIndex] + nameList[nameIndex];
			view.NameInput_ip.value = view.NameInput_txt.text;
		}

		void OnChangeRoleName(ZEvent ev)
		{
			RandomName();
		}

		private void OnRandomNameClick(GameObject go)
		{
			RandomName();

			//眨眼动画
			view.ran_sp.GetComponent<UISpriteAnimation> ().Play ();
			BehaviourUtil.DelayCall (0.2f,AnimStop);
		}

		/// <summary>
		/// 停止播放编辑器重名动画
		/// </summary>
		void AnimStop()
		{
			view.ran_sp.GetComponent<UISpriteAnimation> ().Pause ();
		}

		private void OnOKClick(GameObject go)
		{
			// A role whose name no longer equals its id string counts as already named. It goes
			// straight to the success handler without sending a request.
			if (ALDAREX.GameDataMgr.playerData.Name != ALDAREX.GameDataMgr.playerData.ID.ToString())
			{
				OnChangeRoleNameOK (null);
				return;
			}
			// Text that fails the length range gets message 40316 when isLessThan(4) holds and
			// message 40315 otherwise.
			if (!view.NameInput_txt.text.isGreaterThan(21) && !view.NameInput_txt.text.isLessThan (3))
			{
				EDebug.Log (view.NameInput_txt.text);
				MsgGuide.Instance.ReqCreatRole(view.NameInput_txt.text);
			}
			//限制角色名不能为3个字节内
			else if (view.NameInput_txt.text.isLessThan(4))
			{
				ZMG.FloatTextMgr.FloatText ((FLOAT_TEXT_ID)1,0, JSUtil.FormatUIString(40316));
			}
			else
			{
				ZMG.FloatTextMgr.FloatText ((FLOAT_TEXT_ID)1,0, JSUtil.FormatUIString(40315));
			}
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			nameList = null;
			surnameList = null;
			ZEventCenter.RemoveEventListener ("EV_CHANGE_ROLE_NAME", OnChangeRoleName);
			ZEventCenter.RemoveEventListener ("EV_CHANGE_ROLE_NAME_OK", OnChangeRoleNameOK);
			ZEventCenter.RemoveEventListener ("EV_CHANGE_ROLE_NAME_LOSE", OnChangeRoleNameLose);
		}
	}
}
