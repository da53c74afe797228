/*
 * Gives the golden-body UI one shared helper. It holds fixed layout tables for ten star-fragment
 * slots and their arrows, plus name color strings. Its methods set a hero's name label, background
 * sprite and quality frame name from the hero's state and config. The instance is created on the
 * first read of Instance, which fills every table through InitInstance.
 */
using UnityEngine;
using System;

public class GoldBodyUtil
{
	protected static GoldBodyUtil _instance;
	public string[] NameColorList;
    public string[] bgNameList;//品质背景名称
	public Vector3[] roomPos;//碎星位置
	public Vector3[] arrowPos;//箭头位置	
	public Vector3[] arrowDir;//箭头的方向
	
	/// <summary>
	/// Creates and fills the instance on first use. Later reads return the same object.
	/// </summary>
	public static GoldBodyUtil Instance {
		get {            
			if (_instance == null) {
				_instance = new GoldBodyUtil ();
				_instance.InitInstance();
			}
			return _instance;
		}
	}

    /// <summary>
    /// Mid-grey, 128/255 on each color channel, used to tint frames when isZhiHui is set.
    /// </summary>
    private Color Color_zhiHui = new Color ( 128f/255,  128f/255, 128f/255, 1);
	private void InitInstance ()
	{
		// The three arrays are indexed together: entry i holds the fragment position, arrow
		// position and arrow direction of the same slot.
		roomPos = new Vector3[10];
		arrowPos = new Vector3[10];
		arrowDir = new Vector3[10];
		// Several slots repeat the same values: 0 and 2, 1 and 3, 4 and 8, and 5 and 9.
		roomPos [0] = new Vector3 (-80f, -200f, 0f);  //碎星位置 1 左2
		arrowPos [0] = new Vector3 (-320f, -40f, 0f);   //箭头
		arrowDir [0] = new Vector3 (0f, 0f, -66f);   //箭头方向
		
		roomPos [1] = new Vector3 (0f, 220f, 0f);  //碎星位置 2 下
		arrowPos [1] = new Vector3 (5f, -130f, 0f); 
		arrowDir [1] = new Vector3 (0f, 0f, 50f); 
		
		roomPos [2] = new Vector3 (-80f, -200f, 0f);  //碎星位置 3 下5
		arrowPos [2] = new Vector3 (-320f, -40f, 0f);  
		arrowDir [2] = new Vector3 (0f, 0f, -66f);  
		
		roomPos [3] = new Vector3 (0f, 220f, 0f);  //碎星位置 4 右4
		arrowPos [3] = new Vector3 (5f, -130f, 0f);
		arrowDir [3] = new Vector3 (0f, 0f, 50f);
		
		roomPos [4] = new Vector3 (-380f, -200f, 0f);  //碎星位置 5 左3
		arrowPos [4] = new Vector3 (-310f, -70f, 0f);
		arrowDir [4] = new Vector3 (0f, 0f, -50f);
		
		roomPos [5] = new Vector3 (400f, -200f, 0f);  //碎星位置 6右3
		arrowPos [5] = new Vector3 (-170f, -120f, 0f);
		arrowDir [5] = new Vector3 (0f, 0f, 0f);
		
		roomPos [6] = new Vector3 (-380f, 220f, 0f);  //碎星位置 6 左4
		arrowPos [6] = new Vector3 (-280f, 123f, 0f);
		arrowDir [6] = new Vector3 (0f, 0f, -120f);
		
		roomPos [7] = new Vector3 (400f, 220f, 0f);  //碎星位置 8右2
		arrowPos [7] = new Vector3 (-240f, -140f, 0f);
		arrowDir [7] = new Vector3 (0f, 0f, -25f);

		roomPos [8] = new Vector3 (-380f, -200f, 0f);  //碎星位置 5 上
		arrowPos [8] = new Vector3 (-310f, -70f, 0f);
		arrowDir [8] = new Vector3 (0f, 0f, -50f);
		
		roomPos [9] = new Vector3 (400f, -200f, 0f);  //碎星位置 6右
		arrowPos [9] = new Vector3 (-170f, -120f, 0f);
		arrowDir [9] = new Vector3 (0f, 0f, 0f);

        NameColorList = new string [1] {"[00FFFF]"};

        // Index 0 is a localized string. Indices 1 to 4 share the same color tag.
        bgNameList = new string [5] {JSUtil.FormatUIString(200016),//白名称品质框
                                    "[178F00]","[178F00]","[178F00]","[178F00]"};//绿名称品质框
	}
	/// <summary>
	/// 根据英雄状态切换主界面显示
	/// </summary>
	public void ChangeModeNameColor(GoldenBodyData heroData,UILabel NameLabel)
	{
		string NameColor = "???";
		// The Error and UnLock states log an error. In every state the label text is set to the
		// configured hero name.
		switch (heroData.State) {
		case GoldenBodyState.Lock:
			//锁定状态//
			NameColor = JSUtil.FormatUIString (50029);
			break;
		case GoldenBodyState.NeedBuy:
            NameColor = JSUtil.FormatUIString(200021);
			break;
		case GoldenBodyState.BuyOK:
		case GoldenBodyState.Equiping:
            NameColor = heroData.cfg.statue_pinzhi1name;
			break;
		case GoldenBodyState.Error:
		case GoldenBodyState.UnLock:
			EDebug.LogError ("金身RoomShowHerosDic状态赋值异常");
			break;
		}
        NameLabel.text = heroData.cfg.statue_hero_name;
	}

	/// <summary>
	/// 置灰处理品质底框
	/// </summary>
	public void ChangeHeroBgSprite(GoldenBodyData heroData,UISprite HeroBgSprite,Boolean isZhiHui = true)
	{
		// The atlas loads asynchronously, so the sprite name and color below are set first and the
		// callback swaps in the atlas later.
		Ixlarel.Asset.AssetMgr.LoadAssetAsync (EString.EFormat ("Assets/Res/UI/GoldBodyUI/{0}.prefab", heroData.cfg.atlas), (ao) => {
            HeroBgSprite.atlas = ( (UnityEngine.GameObject)ao.GetAsset()).GetComponent<UIAtlas>();
        });
        // The grey sprite name is the config image name up to its first '0' with '05' appended, so
        // 'frame01' becomes 'frame05'.
        string hashPinzhiHui = heroData.cfg.image.Split(new char[1] { '0' })[0]+"05";
        // With isZhiHui true, the Lock, NeedBuy, Error and UnLock states show the grey sprite with
        // a grey tint. BuyOK and Equiping always show the normal image in white.
        switch (heroData.State)
        {
		case GoldenBodyState.Lock:
        case GoldenBodyState.NeedBuy:
            HeroBgSprite.spriteName = isZhiHui ? hashPinzhiHui : heroData.cfg.image;
            HeroBgSprite.color = isZhiHui ? Color_zhiHui : Color.white;
			break;
		case GoldenBodyState.BuyOK:
		case GoldenBodyState.Equiping:
            HeroBgSprite.color = Color.white;
            HeroBgSprite.spriteName = heroData.cfg.image;
			break;
		case GoldenBodyState.Error:
		case GoldenBodyState.UnLock:
            HeroBgSprite.color = isZhiHui ? Color_zhiHui : Color.white;
            HeroBgSprite.spriteName = isZhiHui ? hashPinzhiHui : heroData.cfg.image;
			break;
		}
	}
	
	/// <summary>
	/// 有几种不同的品质外框 获取英雄外框名字
	/// </summary>
	/// <returns>英雄外框名字.</returns>
    public string  GetQualityBGName(GoldenBodyData heroData)
	{
        string atlas = "";
        // Maps second-tier quality 0 to 3 to a localized frame name. Any other value logs an error
        // and returns an empty string.
        switch (heroData.cfg.statue_pinzhi2)
        {
            case 0:
                atlas = JSUtil.FormatUIString(200017);
                break;
            case 1:
                atlas = JSUtil.FormatUIString(200018);
                break;
            case 2:
                atlas = JSUtil.FormatUIString(200019);
                break;
            case 3:
                atlas = JSUtil.FormatUIString(200077);
                break;
            default:
                EDebug.LogError("金身新增二级品质：" + heroData.cfg.statue_pinzhi2name);
                break;
        }
        return atlas;
	}
}
