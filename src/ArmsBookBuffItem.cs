/*
 * Shows one buff line for the book currently being trained. It displays the config's description
 * and lights the dot once that book's star count reaches the config's level.
 */
using UnityEngine;
using UI;

public class ArmsBookBuffItem : ItemBase
{
	public const string NAME = "UI/ArmsCourtUI/ArmsBookBuffItem.prefab";

	private UILabel Label_buffIntro_txt;
	private UISprite Sprite_Point_sp;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Label_buffIntro_txt = mTransform.Find("Label_buffIntro_txt").GetComponent<UILabel>();
		Sprite_Point_sp = mTransform.Find("Sprite_Point_sp").GetComponent<UISprite>();
	}

	public void UpdateBuffItem(JSCDepositaryTypeCfg cfg)
	{
		Label_buffIntro_txt.text = cfg.tipsDes;
		{
			// With 3 stars, a level-3 entry gets S_dian2 and a level-4 entry gets S_dian3.
			if(ALDAREX.GameDataMgr.armsCourtData.nowTrainArmsBookUnit.ArmsBookStar >= cfg.level)
			{
				Sprite_Point_sp.spriteName = "S_dian2";
			}
			else
			{
				Sprite_Point_sp.spriteName = "S_dian3";
			}
		}
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		Label_buffIntro_txt = null;
		Sprite_Point_sp = null;
	}
}
