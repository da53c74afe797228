/*
 * Holds an id, a flag and two strings that Init reads from the first four cells of _info.
 */
using UnityEngine;

/// <summary>
/// 飘字提示
/// </summary>
[CSVConfigAttribute("float_text", "_id")]
public class JSCFloatTextCfg : JsCfgBase
{
    public int id;
    public bool msgErrorShow;
    public string msgids;
    public string file;

    public override void Init(string[] _info)
    {
        int pos = 0;
        id = int.Parse(_info[pos++]);
        // bool.Parse accepts only "True" or "False", in any letter case, so "1" or "0" throws
        // FormatException.
        msgErrorShow = bool.Parse(_info[pos++]);
        msgids = _info[pos++];
        file = _info[pos++];
    }
}
