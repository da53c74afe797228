/*
 * Battle log entry. GetWarPaperTxt takes the first text config whose text_type matches type,
 * parses its text_info as a UI string ID, and fills in union, role and score; with no match the ID
 * stays 0.
 */
using System.Collections.Generic;

public class CrossBossWarPaper
{
	public int ID;

	public int creatTime;

	public int type;

	public string roleName;

	public string sociatyName;

	public int score;

	public string GetWarPaperTxt()
	{
		int textKey = 0;
		Dictionary<int, JSCCrossBossTextCfg>.Enumerator enumerator = CfgMgr.Instance.GetCrossBossTextCfgDic().GetEnumerator();
		while (enumerator.MoveNext())
		{
			if (enumerator.Current.Value.text_type == type)
			{
				textKey = int.Parse(enumerator.Current.Value.text_info);
				break;
			}
		}
		enumerator.Dispose();
		return JSUtil.FormatUIString(textKey, sociatyName, roleName, score);
	}
}
