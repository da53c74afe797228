using UnityEngine;

/// <summary>
/// 过关斩将_更新角色属性
/// </summary>
public class Response15601 : Message {

}
