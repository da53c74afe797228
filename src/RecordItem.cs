/*
 * Row controller for one contest record, built from the prefab at PATH. It shows the opponent's
 * head, name, power, VIP level and time, a result label and, when the office changed, a tip naming
 * that office.
 */
using UnityEngine;
using UI;

public class RecordItem : ItemBase
{
	public const string PATH = "UI/FightForUI/RecordItem.prefab";

	InstanceIconItem _icon;
	UILabel _label_state;
	UILabel _label_name;
	UILabel _label_fight;
	UILabel _label_vipLv;
	UILabel _label_time;
	UILabel _label_tip;

	public override void OnAwake (GameObject viewGO)
	{
		base.OnAwake (viewGO);
		_icon = new InstanceIconItem(mTransform.Find("InIcon_head"), IconType.Icon_player);
		_label_state = mTransform.Find("Label_state").GetComponent<UILabel>();
		_label_name = mTransform.Find("Label_name").GetComponent<UILabel>();
		_label_fight = mTransform.Find("Label_fighting_tile/Label_fighting").GetComponent<UILabel>();
		_label_vipLv = mTransform.Find("Label_vipLv").GetComponent<UILabel>();
		_label_time = mTransform.Find("Label_time").GetComponent<UILabel>();
		_label_tip = mTransform.Find("Label_tip").GetComponent<UILabel>();
	}

	public void UpdateView(FightforRecordData data)
	{
		// winOrLose 0 takes the grey branch of SetFightState, which calls that case isLose.
		SetFightState(data.winOrLose == 0);
		_icon.SetIconType(()=>{
			_icon.PlayerIcon.InitHeadOrFrame(data.newHead, data.newHeadFrame);
			_icon.PlayerIcon.ShowPlayerOffice(data.count, data.hostOffice);
		});
		_label_name.text = data.name;
		_label_fight.text = EString.EFormat("{0}", data.power);
		_label_vipLv.text = JSUtil.FormatUIString(3841, data.vipLv);
		_label_time.text = JSUtil.FormatStrTime(data.activeTime);
		// Only records with officeChange 1 get a tip. winOrLose 0 uses the grey gradient and text
		// 3847, and other values use the warm gradient and text 3846. Both name the office from
		// count and office; every other record gets an empty tip.
		if(data.officeChange == 1){
			if(data.winOrLose == 0){
				_label_tip.gradientTop = new Color(183f/255f, 183f/255f, 183f/255f);
				_label_tip.gradientBottom = new Color(104f/255f, 104f/255f, 104f/255f);
				_label_tip.text = JSUtil.FormatUIString(3847, FightForData.GetOfficeName(data.count, data.office));
			}else{
				_label_tip.gradientTop = new Color(1, 231f/255f, 207f/255f);
				_label_tip.gradientBottom = new Color(1, 178f/255f, 103f/255f);
				_label_tip.text = JSUtil.FormatUIString(3846, FightForData.GetOfficeName(data.count, data.office));
			}
		}else{
			_label_tip.text = "";
		}
	}

	public override void OnDestroy ()
	{
		// Destroys the row's own GameObject, reached through mTransform before base.OnDestroy
		// runs.
		Object.Destroy(mTransform.gameObject);
		base.OnDestroy ();
		_icon.Clear();
		_icon = null;
		_label_state = null;
		_label_name = null;
		_label_fight = null;
		_label_vipLv = null;
		_label_time = null;
		_label_tip = null;
	}

	void SetFightState(bool isLose)
	{
		// The grey gradient runs from 183/255 (about 0.72) down to 104/255 (about 0.41) in each
		// channel. The other case runs from yellow to dark red.
		_label_state.text = isLose ? JSUtil.FormatUIString(3832) : JSUtil.FormatUIString(3831);
		if(isLose){
			_label_state.gradientTop = new Color(183f/255f, 183f/255f, 183f/255f);
			_label_state.gradientBottom = new Color(104f/255f, 104f/255f, 104f/255f);
		}else{
			_label_state.gradientTop = new Color(251f/255f, 203f/255f, 0);
			_label_state.gradientBottom = new Color(174f/255f, 10f/255f, 0);
		}
	}
}
