/*
 * List row that finds three labels under its root on wake and fills them in yellow with a
 * RankInfo's rank, role name and integral. On teardown it destroys its own GameObject before the
 * base teardown runs.
 */
using UI;
using UnityEngine;

public class JFJLItem : ItemBase
{
	private UILabel rank;
	private UILabel name;
	private UILabel power;
	private int roleId;
	public int index;

	public override void OnAwake (GameObject viewGO)
	{
		base.OnAwake (viewGO);
		rank = mTransform.Find ("Rank_txt").GetComponent<UILabel> ();
		name = mTransform.Find ("Name_txt").GetComponent<UILabel> ();
		power = mTransform.Find ("Power_txt").GetComponent<UILabel> ();
	}

    public override void OnDestroy()
    {
        GameObject.Destroy(mTransform.gameObject);
        base.OnDestroy();
		rank = null;
		name = null;
		power = null;
	}

    public void SetData(params object[] datas)
    {
        XianShiBaoXiangData.RankInfo info = (XianShiBaoXiangData.RankInfo)datas[0];
		// The index is kept so the mediator can refill this row from new data at the same position
		// after a refresh.
		index = (int)datas [1];
        rank.text = JSUtil.GetYellowTxt(info.rank.ToString());
        name.text = JSUtil.GetYellowTxt(info.roleName);
        power.text = JSUtil.GetYellowTxt(info.integral.ToString());
    }
}
