using UnityEngine;

/// <summary>
/// 抽奖重新加载资料
/// </summary>
public class Response15851 : Message {

}
