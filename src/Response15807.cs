using UnityEngine;

/// <summary>
/// 点亮
/// </summary>
public class Response15807:Message {
	public uint id;//雕像id
	/// <summary>
	/// State values are 1 unlit, 2 can light, 3 can break through, 4 lit.
	/// </summary>
	public uint state;//1:未点亮 2:可点亮 3:可突破 4:已点亮
}
