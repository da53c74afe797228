/*
 * Shows one attribute line comparing the current level value with the next. UpdataLevelAttItem
 * either fills both labels or hides the row.
 */
using UnityEngine;
using UI;

public class ArmsBooksAttItem : ItemBase
{
	public const string NAME = "UI/ArmsCourtUI/ArmsBooksAttItem.prefab";

	private UILabel Label_NowIntro_txt;
	private UILabel Label_NextIntro_txt;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Label_NowIntro_txt = mTransform.Find("Label_NowIntro_txt").GetComponent<UILabel>();
		Label_NextIntro_txt = mTransform.Find("Label_NextIntro_txt").GetComponent<UILabel>();
	}

	public void UpdataLevelAttItem(ArmsBookAttUnit nowAtiSum, ArmsBookAttUnit nextAtiSum, bool isMaxLv)
	{
		// A null or empty attribute type on the current value hides the whole row before either
		// label is touched.
		if(string.IsNullOrEmpty(nowAtiSum.armsBookAttType))
		{
			mTransform.gameObject.SetActive(false);
			return;
		}
		mTransform.gameObject.SetActive(true);
		Label_NowIntro_txt.text = JSUtil.FormatUIString(500238, JSUtil.GetAttributeName(nowAtiSum.armsBookAttType), nowAtiSum.armsBookAttNum);
		// At max level the next column reads MAX and nextAtiSum is not read at all.
		Label_NextIntro_txt.text = isMaxLv ? "MAX" : JSUtil.FormatUIString(500239, JSUtil.GetAttributeName(nextAtiSum.armsBookAttType), nextAtiSum.armsBookAttNum);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		Label_NowIntro_txt = null;
		Label_NextIntro_txt = null;
	}
}
