using UnityEngine;

/// <summary>
/// 请求领取排名奖励 
/// </summary>
public class Response15311:Message {

}
