/*
 * Mediator for a gem-master panel that lists each tier from 1 to GodEquipData.equipGemMaxlv with
 * its highest allowed gem level and its bonus attributes. OnOpen resets the scroll view, fetches
 * the current equipment and calls UpdateFace, which relies on godEquipData that OnInit sets.
 */
using UI;
using UnityEngine;

public class GodGemsMasterMdt : MediatorBase<GodGemMasterView>
{
	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.OpenGodpGemMasterFace);
		}
	}


	private GodEquipUnit godEquipUnit;
	private GodEquipData godEquipData;

	public override void OnClose()
	{
	}

	public override void OnOpen()
	{
		view.Panel_GemLook_pn.GetComponent<UIScrollView>().ResetPosition();
		godEquipUnit = ALDAREX.GameDataMgr.godEquipData.GetGodEquipUnit(ALDAREX.GameDataMgr.godEquipData.curGodEquipID);
		UpdateFace();
	}

	public override void OnDestroy()
	{

	}

	public override void OnInit()
	{
		godEquipData = ALDAREX.GameDataMgr.godEquipData;
		UIEventListener.Get(view.Close_sp.gameObject).onClick = OnClickClose;
	}

	private void OnClickClose(GameObject go)
	{
		ALDAREX.FaceCenter.CloseGodGemMasterFace();
	}

	public void UpdateFace()
	{
		int lv = godEquipData.MaxlvDuanWei(godEquipUnit);     //当前阶位
		string str = "";
		string str1 = "";
		for (int i = 0; i < GodEquipData.equipGemMaxlv; i++)
		{
			// Each tier is written into one of the two texts and a blank "\n\n" into the other,
			// which keeps the rows aligned: the current tier appears only in CurInfoLv_txt and the
			// other tiers only in Info_txt.
			str += (i + 1) == lv ? "\n\n" : JSUtil.FormatUIString(500136, godEquipData.maxlvAtEquipQuatily(godEquipUnit, i + 1), GemsMasterAtt(i + 1));        //能镶嵌的最大宝石等级
			str1 += ((i + 1) != lv)  ? "\n\n" : JSUtil.FormatUIString(500136, godEquipData.maxlvAtEquipQuatily(godEquipUnit, i + 1), GemsMasterAtt(i + 1));        //能镶嵌的最大宝石等级
		}
		// Removes the last two characters of each built text before showing it.
		view.Info_txt.text = str.Remove(str.Length-2);
		view.CurInfoLv_txt.text = str1.Remove(str1.Length-2);

	}

	/// <summary>
	/// Joins attribute slots 1 to 4 of tier lv and ends the result with a newline.
	/// </summary>
	public string GemsMasterAtt(int lv)
	{
		string s = null;
		s = godEquipData.GetGemMasterAtt(lv,1)
				+ godEquipData.GetGemMasterAtt(lv,2)
				+ godEquipData.GetGemMasterAtt(lv,3)
				+ godEquipData.GetGemMasterAtt(lv,4)
                + "\n";
		return s;

	}
}
