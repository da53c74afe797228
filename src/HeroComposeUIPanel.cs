/*
 * Binds the widgets of another panel view to public fields: two particle systems, a
 * UIFBXDisplaySprite with a nested group of sprites and labels, a count label, a close object and
 * a background object. OnAwake resolves them by path after the base setup, and OnDestroy clears
 * them after the base teardown.
 */
using UnityEngine;
using UI;

public class HeroComposeUIPanel : UI.PanelBase
{
	[HideInInspector] public UnityEngine.ParticleSystem chouka_ps;
	[HideInInspector] public UnityEngine.ParticleSystem jiuguan_chouka_ss_ps;
	[HideInInspector] public UIFBXDisplaySprite Fbx_hero_fbx;
	[HideInInspector] public GameObject showHero_go;
	[HideInInspector] public UISprite HeroName_sp;
	[HideInInspector] public UISprite HeroType_sp;
	[HideInInspector] public UISprite HeroQuality01_sp;
	[HideInInspector] public UISprite HeroQuality02_sp;
	[HideInInspector] public UILabel HeroSkillName_txt;
	[HideInInspector] public UILabel HeroSkillInfo_txt;
	[HideInInspector] public UISprite HeroSkillIcon_sp;
	[HideInInspector] public UILabel Label_chipNum_txt;
	[HideInInspector] public GameObject Button_close_go;
	[HideInInspector] public GameObject Texture_BG_go;
	  /// <summary>
	  /// A missing path makes the chained GetComponent or gameObject call throw, which leaves the
	  /// remaining fields unassigned.
	  /// </summary>
	  public override void OnAwake(GameObject viewGO)
	   { 
		base.OnAwake(viewGO);
		 // Both particle systems sit under the UIEffect node, which is walked through but not
		 // stored.
		 chouka_ps = mTransform.Find( "UIEffect/chouka_ps").GetComponent<UnityEngine.ParticleSystem>();
		 jiuguan_chouka_ss_ps = mTransform.Find( "UIEffect/jiuguan_chouka_ss_ps").GetComponent<UnityEngine.ParticleSystem>();
		 Fbx_hero_fbx = mTransform.Find( "Fbx_hero_fbx").GetComponent<UIFBXDisplaySprite>();
		 // showHero_go is a child of the Fbx_hero_fbx object, and the sprites and labels below are
		 // its descendants.
		 showHero_go = mTransform.Find( "Fbx_hero_fbx/showHero_go").gameObject;
		 HeroName_sp = mTransform.Find( "Fbx_hero_fbx/showHero_go/HeroNameBG/HeroName_sp").GetComponent<UISprite>();
		 HeroType_sp = mTransform.Find( "Fbx_hero_fbx/showHero_go/HeroType/HeroType_sp").GetComponent<UISprite>();
		 HeroQuality01_sp = mTransform.Find( "Fbx_hero_fbx/showHero_go/HeroQuality/HeroQualitylabel/HeroQuality01_sp").GetComponent<UISprite>();
		 // Nested under HeroQuality01_sp, so changes to that sprite's node also affect this one.
		 HeroQuality02_sp = mTransform.Find( "Fbx_hero_fbx/showHero_go/HeroQuality/HeroQualitylabel/HeroQuality01_sp/HeroQuality02_sp").GetComponent<UISprite>();
		 HeroSkillName_txt = mTransform.Find( "Fbx_hero_fbx/showHero_go/HeroSkillInfo/HeroSkillName_txt").GetComponent<UILabel>();
		 HeroSkillInfo_txt = mTransform.Find( "Fbx_hero_fbx/showHero_go/HeroSkillInfo/HeroSkillInfo_txt").GetComponent<UILabel>();
		 HeroSkillIcon_sp = mTransform.Find( "Fbx_hero_fbx/showHero_go/HeroSkillInfo/HeroSkillIcon_sp").GetComponent<UISprite>();
		 Label_chipNum_txt = mTransform.Find( "Label_chipNum_txt").GetComponent<UILabel>();
		 Button_close_go = mTransform.Find( "Button_close_go").gameObject;
		 Texture_BG_go = mTransform.Find( "Texture_BG_go").gameObject;
	  } 
	public override void OnDestroy()
	  {
		 base.OnDestroy();
		 // Clears every field assigned in OnAwake; any field added later must also be cleared
		 // here.
		 chouka_ps = null;
		 jiuguan_chouka_ss_ps = null;
		 Fbx_hero_fbx = null;
		 showHero_go = null;
		 HeroName_sp = null;
		 HeroType_sp = null;
		 HeroQuality01_sp = null;
		 HeroQuality02_sp = null;
		 HeroSkillName_txt = null;
		 HeroSkillInfo_txt = null;
		 HeroSkillIcon_sp = null;
		 Label_chipNum_txt = null;
		 Button_close_go = null;
		 Texture_BG_go = null;
	  }
}
