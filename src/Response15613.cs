using UnityEngine;

/// <summary>
/// 历练_经验丹进阶
/// </summary>
public class Response15613 : Message {

}
