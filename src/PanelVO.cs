/*
 * Holds the settings for one UI panel: its prefab path, UIType, destroy and unload flags, back-key
 * closing, layer, tween and background options. Both constructors set id and name; only the long
 * one fills the rest.
 */
using UnityEngine;

public class PanelVO
{
	public PanelID id;
	public PanelID reID;
	public bool isRedisplay;
	public int cameraMovieID;

	public enum UIType
	{
		/// <summary>
		/// Numbering starts at 1, so default(UIType) is 0 and matches no member.
		/// </summary>
		TYPE_BASE = 1,
		TYPE_TIP,
		TYPE_MENU,
		TYPE_FULL,
		TYPE_ERROR,
		TYPE_GUIDE,
	}
	/// <summary>
	/// A template whose {0} slot takes path when fullPath is read.
	/// </summary>
	public static string PanelUrl = "UI/{0}.prefab";
	public UIType uiType;
	public string path;
	public string fullPath
	{
		get
		{
			return EString.EFormat(PanelUrl, path);
		}
	}
	public string name { get; private set; }
	public string tileName;     //标题的地址
    public string tileNameText; //标题的文字信息


	public bool isBackClose = true;			//响应back按键 关闭当前预设  默认 true;
	public bool destroy;
	public bool destroyUnload;
    public int layerID;						//使用的层级

	public bool isTop;				//记录打开最高层
	public int topLv;					//打开窗口的最高层记录
	public bool isLock;				//记录开打时的是否会锁定
    public bool isclickclose;
    public int lockType;			//记录锁定的类型

	public bool isTween;			//使用统一的动画
	public int animationType;		//动画样式
	public int alphaBG;				//全屏背景透明度
	public string sceneBgName = "no";  //全屏的背景图  no为原来背景
	public int show3D = -1;			//3D场景的特效 接口

    public PanelID coexistID;		//共存体

	public PanelVO(string path, UIType uiType, bool destroy, int reID, PanelID id, bool destroyUnload = true, bool isBackClose = true, int layerID = 1,bool isTween = false ,int alphaBG = 120,int animationType = 0)
	{
		this.path = path;
		this.uiType = uiType;
		// reID arrives as an int and is cast to PanelID.
		this.reID = (PanelID)reID;
		this.isBackClose = isBackClose;
		name = id.ToString();
		this.id = id;
		this.destroy = destroy;
		this.destroyUnload = destroyUnload;
        this.layerID = layerID;
		this.isTween = isTween;
		this.alphaBG = alphaBG;
		this.animationType = animationType;

	}

	/// <summary>
	/// Sets only id and name. Path stays null and uiType 0, and layerID and alphaBG are 0 rather
	/// than the long constructor's defaults of 1 and 120. The field initializers still give
	/// isBackClose true, sceneBgName "no" and show3D -1.
	/// </summary>
	public PanelVO(PanelID id)
	{
		this.id = id;
		name = id.ToString();
	}
}
