using UnityEngine;

public class Response15813 : Message {
	public uint id;//雕像id
	/// <summary>
	/// The state values are the same as in Response15807.
	/// </summary>
	public uint state;//1:未点亮 2:可点亮 3:可突破 4:已点亮
}
