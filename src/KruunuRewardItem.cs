/*
 * Is one row of the tower reward list. OnAwake finds the star label, two goods icons and their
 * grid inside the instance. SetData shows the box's star value and splits its reward string on ';'
 * into "item,count" pairs for the two slots. Each slot is filled inside its SetIconType callback,
 * and a malformed pair logs an error naming the box id. OnDestroy destroys the instance and clears
 * both icons.
 */
using UnityEngine;
using UI;

/// <summary>
/// 层级奖励 KruunuRewardItem.cs
/// </summary>
public class KruunuRewardItem : ItemBase
{
    /// <summary>
    /// Star value label, found by path in OnAwake.
    /// </summary>
    [SerializeField]
    private UILabel valueLable;

    /// <summary>
    /// Holds exactly two slots; SetData fills them by reward position, so entries of a reward
    /// string beyond the slot count are not shown.
    /// </summary>
    [SerializeField]
    private InstanceIconItem[] icons = new InstanceIconItem[2];

    [SerializeField]
    private UIGrid grid;

    private JSCTowerboxCfg towerBoxCfg;

    /// <summary>
    /// The icon callbacks read the pair for their slot index from this field.
    /// </summary>
    private string[]  rewardStrs;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        valueLable = mTransform.Find("value_txt").GetComponent<UILabel>();
        icons[0] = new InstanceIconItem(mTransform.Find("Grid_go/Icon1"), IconType.Icon_goods);
        icons[1] = new InstanceIconItem(mTransform.Find("Grid_go/Icon2"), IconType.Icon_goods);
        grid= mTransform.Find("Grid_go").GetComponent<UIGrid>();
    }

    public override void OnDestroy()
    {
        // The row's GameObject is destroyed before base teardown and before the references are
        // dropped.
        Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        valueLable = null;
        for(int i=0;i < icons.Length; i++)
        {
            icons[i].Clear();
        }
        icons = null;
        grid = null;
    }

    public void SetData(JSCTowerboxCfg towerBoxCfg)
    {
        this.towerBoxCfg = towerBoxCfg;
        valueLable.text = towerBoxCfg.star.ToString();
        // Example: "101,5;102,3" fills slot 0 with item 101 ×5 and slot 1 with item 102 ×3; a
        // third pair is ignored.
        rewardStrs = towerBoxCfg.reward.Split(';');

        for(int i = 0; i < rewardStrs.Length && i < icons.Length; i++)
        {
            icons[i].SetIconType(i, (ii) =>
            {
                // A pair without a comma or with non-numeric text throws here; the error is logged
                // with the box id and that slot is left unset.
                try
                {
                    string[] rewardPair = rewardStrs[ii].Split(',');
                    int kind = int.Parse(rewardPair[0]);
                    int count = int.Parse(rewardPair[1]);
                    icons[ii].GoodsIcon.Initialize((uint)kind);
                    icons[ii].GoodsIcon.SetGoodNum((uint)count);
                    icons[ii].GoodsIcon.SetTipsFace(true);
                    // The icon takes the slot widget's depth so it draws at the slot's layer.
                    icons[ii].GoodsIcon.SetDepth(icons[ii].mTransform.GetComponent<UIWidget>().depth);
                }
                catch(System.Exception e)
                {
                    Debug.LogError(EString.EFormat("配置文件错误 towerBox表  reward 列 {0}\n{1}", towerBoxCfg.id, e));
                }
                
            });
            grid.repositionNow = true;
        }


    }
}
