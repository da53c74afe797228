/*
 * Select-type dialog view that adds nothing to its CommonSelectTypeUIPanel base.
 */
#region 模块二合一脚本
public class CommonSelectTypeFaceView : CommonSelectTypeUIPanel
#endregion
{

}
