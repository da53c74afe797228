/*
 * Row controller for one player in an office contest list. It shows the head, name, power and VIP
 * level, and hides the fight button on the local player's own row. Pressing fight enters the
 * contest checkpoint against that player; when isRealMan is 1, it first fetches that player's
 * info.
 */
using UnityEngine;
using UI;
using CEvent;

public class OfficeItem
{
	public GameObject gameObject;
	InstanceIconItem _icon;
	UILabel _label_name;
	UILabel _label_fight;
	UILabel _label_vipLv;
	GameObject _button_fight;
	FightforPlayerData _playerData;

	public void OnAwake(GameObject go)
	{
		gameObject = go;
		_icon = new InstanceIconItem(go.transform.Find("InIcon_head"), IconType.Icon_player);
		_label_name = go.transform.Find("Label_name").GetComponent<UILabel>();
		_label_fight = go.transform.Find("Label_fighting_tile/Label_fighting").GetComponent<UILabel>();
		_label_vipLv = go.transform.Find("Label_vipLv").GetComponent<UILabel>();
		_button_fight = go.transform.Find("Button_fight").gameObject;
		UIEventListener.Get(_button_fight, 223).onClick = OnStartFightBtn;
	}

	public void UpdateView(FightforPlayerData data)
	{
		_playerData = data;
		_icon.SetIconType( ()=>{
			_icon.PlayerIcon.InitHeadOrFrame(data.uhead, data.uheadFrame);
		});
		_label_name.text = data.name;
		_label_fight.text = EString.EFormat("{0}", data.power);
		_label_vipLv.text = JSUtil.FormatUIString(3841, data.vipLv);
		_button_fight.gameObject.SetActive(ALDAREX.GameDataMgr.playerData.ID != data.id);
	}

	void OnStartFightBtn(GameObject go)
	{
		// For any other isRealMan value, ResPlayerInfo runs at once with a null event.
		if(_playerData.isRealMan == 1){
			ZEventCenter.AddEventListener("GET_OTHEE_PLAYER_DATA", ResPlayerInfo);
			MsgHero.Instance.ReqCheckPlayerInfo(_playerData.id);
		}else
			ResPlayerInfo(null);
	}

	public void OnDestroy()
	{
		// This also drops an info listener that is still pending, so a late reply does not reach a
		// destroyed row.
		ZEventCenter.RemoveEventListener("GET_OTHEE_PLAYER_DATA", ResPlayerInfo);
		gameObject = null;
		_icon.Clear();
		_icon = null;
		_label_name = null;
		_label_fight = null;
		_label_vipLv = null;
		_button_fight = null;
	}

	void ResPlayerInfo(ZEvent ev)
	{
		// Removing the listener first means one reply enters the checkpoint once. The selected
		// player and the office held before the fight are stored in fightforData.
		ZEventCenter.RemoveEventListener("GET_OTHEE_PLAYER_DATA", ResPlayerInfo);
		ALDAREX.GameDataMgr.fightforData.seletePlayer = _playerData;
		ALDAREX.LevelMgr.EnterCheckPoint(ALDAREX.GameDataMgr.fightforData.CHECK_ID, "", _playerData.country, _playerData.office,
			_playerData.officeId, 0, 0, "", false, FunctionFightType.FFT_None);
		ALDAREX.GameDataMgr.fightforData.beforeOffice = ALDAREX.GameDataMgr.playerData.Office;
	}
}
