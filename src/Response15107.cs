using UnityEngine;

/// <summary>
/// 讨伐战领地攻占
/// </summary>
public class Response15107 : Message {

}
