
	/// <summary>
	/// View for the gold-lottery mediator; it adds nothing to CaiShenUIPanel.
	/// </summary>
	public class CaiShenFaceView : CaiShenUIPanel{
		
		#region 成员变量
		#endregion
		
		#region 构造
		#endregion		
		
		#region 属性
		#endregion
	}
