
	/// <summary>
	/// Base type whose Init takes a row of string fields and does nothing.
	/// </summary>
	public class JsCfgBase
	{
		public virtual void Init(string[] info)
		{
		}
	}
