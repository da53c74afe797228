/*
 * A mediator for the skill info popup. OnInit wraps the icon slot and wires the close button once.
 * Each OnOpen reads the skill currently being viewed from the hero data and fills its icon, name,
 * level, description and type text.
 */
using UnityEngine;

public class SkillInofFaceMdt : UI.MediatorBase<SkillInfoUIPanel>
{
	InstanceIconItem Icon_inicon;
	
    #region Method - PanlVO
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.SkillInfoFace);
        }
    }

    public override int needPanelNum
    {
        // Reports two panels to the panel framework.
        get { return 2; }
    }
	
    #endregion
	
	public override void OnInit()
	{
		Icon_inicon = new InstanceIconItem(view.Icon_inicon.transform, IconType.Icon_skill);
		UIEventListener.Get(view.Button_close_go).onClick = delegate(GameObject go){
			ALDAREX.FaceCenter.CloseSkillInfoFace();
		};
	}

	public override void OnOpen()
    {
        // Resets the info panel to one depth above this view before filling it.
        JSUtil.ResetPanel(view.Info_pn, view.depth+1);
		// The skill comes from shared hero data, so it must be set before the face is opened.
		SkillData temp=ALDAREX.GameDataMgr.heroData.CurLookSkillData;
		Icon_inicon.SetIconType(temp.id);
        view.Label_name_txt.text = temp.cfg.name;
		view.Label_level_txt.text = temp.level.ToString();
		view.Label_des_txt.text = temp.SkillDescribe();
		// Both passive types share one label. Any other type leaves whatever type text the
		// previous opening set.
		switch((SKILL_TYPE)temp.cfg.type)
		{
		case SKILL_TYPE.ACTIVE:
			view.Label_type_txt.text = JSUtil.FormatUIString(873);
			break;
		case SKILL_TYPE.FRENZY:
			view.Label_type_txt.text = JSUtil.FormatUIString(874);
			break;
		case SKILL_TYPE.PASSIVE:
		case SKILL_TYPE.PASSIVE_LIFE:
			view.Label_type_txt.text = JSUtil.FormatUIString(875);
			break;
		default:
			break;
		}
    }

	
	public override void OnClose()
	{
	}

    public override void OnDestroy()
    {
		base.OnDestroy ();
		Icon_inicon.Clear ();
		Icon_inicon = null;
    }
}
