using UnityEngine;

/// <summary>
/// 1536历练_英雄进阶
/// </summary>
public class Response15623 : Message {

}
