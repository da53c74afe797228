/*
 * Carries the parameters for one dialog popup: text, type, callback actions, format parameters and
 * layout flags. ReSet writes every field except offsetY. Clear nulls the reference fields and
 * zeroes offsetY, so an instance can be reused for the next dialog.
 */
using System;
public class DialogData
{
    public string content;
    public DialogType dialogType;
    public Action[] backCalls;
    public string[] parms;
    public bool isCloseBtn;
    public bool isLeft; //奖励列表横向左侧对齐 
    public int type;
    public float offsetY = 0;
    //该参数是为了确保快捷动窗口在路途中结束仍能正常弹出应有的tip
    public int layerz = 0;
	public bool isCurLoginTip;

    /// <summary>
    /// 设置属性
    /// </summary>
    public void ReSet(string content, DialogType dialogType, Action[] backCalls, string[] parms, bool isCloseBtn, bool isLeft, int type,bool isCurLoginTip, int layerz = 0)
    {
        this.content = content;
        this.dialogType = dialogType;
        this.backCalls = backCalls;
        this.parms = parms;
        this.isCloseBtn = isCloseBtn;
        this.isLeft = isLeft;
        this.type = type;
        this.layerz = layerz;
		this.isCurLoginTip = isCurLoginTip;

    }
    /// <summary>
    /// dialogType, the flags, type and layerz are left as they were; the next ReSet overwrites
    /// them.
    /// </summary>
    public void Clear()
    {
        content = null;
        backCalls = null;
        parms = null;
        offsetY = 0;
    }
}
