using UnityEngine;

/// <summary>
/// 过关斩将_打开活动
/// </summary>
public class Response15603 : Message {

}
