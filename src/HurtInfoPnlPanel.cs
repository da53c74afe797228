/*
 * Binds the widgets of one view to public fields by looking each one up by path under mTransform
 * in OnAwake, and sets every field back to null in OnDestroy. Until OnAwake has run the fields
 * hold null, so nothing may read them earlier. The paths tie this class to the prefab's hierarchy:
 * renaming or moving a child breaks only its own line, but at run time rather than at compile
 * time.
 */
using UnityEngine;

//==========================================================
//
// HurtInfoPnlPanel
//
//==========================================================

public class HurtInfoPnlPanel : UI.PanelBase
{
	//===============================

		[HideInInspector]
		public GameObject		bg_go;					// UnityEngine.GameObject
		/// <summary>
		/// Like every field in this class, it is hidden from the Inspector and assigned in OnAwake,
		/// so any value set in the editor is overwritten there.
		/// </summary>
		[HideInInspector]
		public UISprite			UpHightRank_sp;					// UISprite
		[HideInInspector]
		public UILabel			UpHightRank_txt;					// UILabel
		[HideInInspector]
		public GameObject		TeamAddEXP_go;					// UnityEngine.GameObject
		[HideInInspector]
		public UISprite			ShareBtn_sp;					// UISprite
		[HideInInspector]
		public UILabel			player01_win_txt;					// UILabel
		[HideInInspector]
		public UILabel			player01_lose_txt;					// UILabel
		[HideInInspector]
		public UILabel			player01_Power_txt;					// UILabel
		[HideInInspector]
		public UILabel			player02_txt;					// UILabel
		[HideInInspector]
		public UILabel			player02_lose_txt;					// UILabel
		[HideInInspector]
		public UILabel			player02_Power_txt;					// UILabel
		[HideInInspector]
		public UISprite			Win_sp;					// UISprite
		[HideInInspector]
		public UISprite			Lose_sp;					// UISprite
		[HideInInspector]
		public UISprite			VS_sp;					// UISprite
		[HideInInspector]
		public UIPanel			Player1GridScrollView_pn;					// UIPanel
		[HideInInspector]
		public GameObject		Player1Grid_go;					// UnityEngine.GameObject
		[HideInInspector]
		public UIPanel			Player2GridScrollView_pn;					// UIPanel
		[HideInInspector]
		public GameObject		Player2Grid_go;					// UnityEngine.GameObject
		[HideInInspector]
		public UISprite			BackBtn_sp;					// UISprite

	//===============================
	public override void OnAwake(GameObject viewGO)
	{
		// The base call stays first, so whatever setup the base class does runs before the lookups
		// below read mTransform, which this class does not declare.
		base.OnAwake(viewGO);
		
		// Transform.Find returns null for a path that does not exist, so a missing child throws
		// NullReferenceException on .gameObject or GetComponent. A child that exists but lacks the
		// requested component leaves the field null without any error.
		bg_go						= mTransform.Find("bg_go").gameObject;
		// Paths are relative to mTransform: UpHightRank_txt is found only while it stays nested
		// under UpHightRank_sp, which stays under bg_go.
		UpHightRank_sp				= mTransform.Find("bg_go/UpHightRank_sp").GetComponent< UISprite >();
		UpHightRank_txt				= mTransform.Find("bg_go/UpHightRank_sp/UpHightRank_txt").GetComponent< UILabel >();
		TeamAddEXP_go				= mTransform.Find("TeamAddEXP_go").gameObject;
		ShareBtn_sp					= mTransform.Find("TeamAddEXP_go/ShareBtn_sp").GetComponent< UISprite >();
		// The nine labels and sprites from here to VS_sp all sit under playerbg, which has no
		// field of its own; moving playerbg breaks all nine lookups at once.
		player01_win_txt			= mTransform.Find("playerbg/player01_win_txt").GetComponent< UILabel >();
		player01_lose_txt			= mTransform.Find("playerbg/player01_lose_txt").GetComponent< UILabel >();
		player01_Power_txt			= mTransform.Find("playerbg/player01_Power_txt").GetComponent< UILabel >();
		player02_txt				= mTransform.Find("playerbg/player02_txt").GetComponent< UILabel >();
		player02_lose_txt			= mTransform.Find("playerbg/player02_lose_txt").GetComponent< UILabel >();
		player02_Power_txt			= mTransform.Find("playerbg/player02_Power_txt").GetComponent< UILabel >();
		Win_sp						= mTransform.Find("playerbg/Win_sp").GetComponent< UISprite >();
		Lose_sp						= mTransform.Find("playerbg/Lose_sp").GetComponent< UISprite >();
		VS_sp						= mTransform.Find("playerbg/VS_sp").GetComponent< UISprite >();
		// Each grid is looked up as a child of its own scroll-view panel, so the panel field and
		// the grid field both depend on that nesting.
		Player1GridScrollView_pn	= mTransform.Find("Player1GridScrollView_pn").GetComponent< UIPanel >();
		Player1Grid_go				= mTransform.Find("Player1GridScrollView_pn/Player1Grid_go").gameObject;
		Player2GridScrollView_pn	= mTransform.Find("Player2GridScrollView_pn").GetComponent< UIPanel >();
		Player2Grid_go				= mTransform.Find("Player2GridScrollView_pn/Player2Grid_go").gameObject;
		BackBtn_sp					= mTransform.Find("BackBtn_sp").GetComponent< UISprite >();
	}
	//-------------------------------

	public override void OnDestroy()
	{
		// The base cleanup runs first; the fields are cleared after it.
		base.OnDestroy(); 

		// From here on every field is null, so any code still holding this panel must not
		// dereference them.
		this.bg_go							= null;
		this.UpHightRank_sp					= null;
		this.UpHightRank_txt				= null;
		this.TeamAddEXP_go					= null;
		this.ShareBtn_sp					= null;
		this.player01_win_txt				= null;
		this.player01_lose_txt				= null;
		this.player01_Power_txt				= null;
		this.player02_txt					= null;
		this.player02_lose_txt				= null;
		this.player02_Power_txt				= null;
		this.Win_sp							= null;
		this.Lose_sp						= null;
		this.VS_sp							= null;
		this.Player1GridScrollView_pn		= null;
		this.Player1Grid_go					= null;
		this.Player2GridScrollView_pn		= null;
		this.Player2Grid_go					= null;
		this.BackBtn_sp						= null;
	}
}
