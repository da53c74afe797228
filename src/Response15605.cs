using UnityEngine;

/// <summary>
/// 过关斩将_兑换寻宝次数
/// </summary>
public class Response15605 : Message {

}
