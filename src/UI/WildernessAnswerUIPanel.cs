/*
 * Binds the labels and sprites of a four-option question view to fields on wake and nulls them on
 * destroy. Each option is a UILabel under a node named Button, with a UISprite child under that
 * label. The question, tips and time labels and the result sprite sit at the root of the view.
 */
using UnityEngine;

namespace UI
{
	public class WildernessAnswerUIPanel : PanelBase
	{
		[HideInInspector]
		public UILabel OptionA_txt;
		[HideInInspector]
		public UISprite OptionA_sp;
		[HideInInspector]
		public UILabel OptionB_txt;
		[HideInInspector]
		public UISprite OptionB_sp;
		[HideInInspector]
		public UILabel OptionC_txt;
		[HideInInspector]
		public UISprite OptionC_sp;
		[HideInInspector]
		public UILabel OptionD_txt;
		[HideInInspector]
		public UISprite OptionD_sp;
		[HideInInspector]
		public UILabel Question_txt;
		[HideInInspector]
		public UILabel Tips_txt;
		[HideInInspector]
		public UILabel Time_txt;
		[HideInInspector]
		public UISprite Result_sp;
		public override void OnAwake(GameObject viewGO)
		{
			base.OnAwake(viewGO);
			// Each option sprite is a child of its label, not of Button, so its path repeats the
			// label's name, and hiding an option label also hides its sprite.
			OptionA_txt = mTransform.Find("Button/OptionA_txt").GetComponent<UILabel>();
			OptionA_sp = mTransform.Find("Button/OptionA_txt/OptionA_sp").GetComponent<UISprite>();
			OptionB_txt = mTransform.Find("Button/OptionB_txt").GetComponent<UILabel>();
			OptionB_sp = mTransform.Find("Button/OptionB_txt/OptionB_sp").GetComponent<UISprite>();
			OptionC_txt = mTransform.Find("Button/OptionC_txt").GetComponent<UILabel>();
			OptionC_sp = mTransform.Find("Button/OptionC_txt/OptionC_sp").GetComponent<UISprite>();
			OptionD_txt = mTransform.Find("Button/OptionD_txt").GetComponent<UILabel>();
			OptionD_sp = mTransform.Find("Button/OptionD_txt/OptionD_sp").GetComponent<UISprite>();
			Question_txt = mTransform.Find("Question_txt").GetComponent<UILabel>();
			Tips_txt = mTransform.Find("Tips_txt").GetComponent<UILabel>();
			Time_txt = mTransform.Find("Time_txt").GetComponent<UILabel>();
			Result_sp = mTransform.Find("Result_sp").GetComponent<UISprite>();
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			// After base.OnDestroy every field is nulled, and OnAwake must run again before they
			// are read.
			OptionA_txt = null;
			OptionA_sp = null;
			OptionB_txt = null;
			OptionB_sp = null;
			OptionC_txt = null;
			OptionC_sp = null;
			OptionD_txt = null;
			OptionD_sp = null;
			Question_txt = null;
			Tips_txt = null;
			Time_txt = null;
			Result_sp = null;
		}
	}
}
