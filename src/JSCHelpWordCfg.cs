/// <summary>
/// Reads an integer id and keeps the second cell as raw text, ignoring any further cells.
/// </summary>
public class JSCHelpWordCfg : JsCfgBase {
	public int id;																				//1\tid
    public string content_id;																				//2\t文字内容

	public override void Init(string[] _info) {
		int i = 0;
		id = int.Parse(_info[i++]);//1、id
        content_id = _info[i++];//2、文字内容
	}
}
