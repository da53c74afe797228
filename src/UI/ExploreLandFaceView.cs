/*
 * Builds one ExploreFogPosItem wrapper for each child of the Grid_Others_go grid and numbers the
 * cells by child order. It also finds the boss label's scale tween and disables it at start.
 * OnDestroy destroys every item, and each item also destroys its own GameObject.
 */
using UnityEngine;

namespace UI
{
    /// <summary>
    /// 世界探索界面控制器
    /// </summary>
    public class ExploreLandFaceView : ExploreLandUIPanel {
        public ExploreFogPosItem[] FogItems;
        public TweenScale exploreTS;
		public override void OnAwake(GameObject viewGO)
        {
			base.OnAwake(viewGO);
            exploreTS = ExploreBoss_txt.GetComponent<TweenScale>();
            exploreTS.enabled = false;
            // One item per grid child. SetPos(i) makes the cell numbers 1-based in hierarchy
            // order, so reordering the children renumbers the cells.
            FogItems = new ExploreFogPosItem[Grid_Others_go.transform.childCount];
            for(int i=0; i<Grid_Others_go.transform.childCount; i++)
            {
                FogItems[i] = new ExploreFogPosItem();
                FogItems[i].OnAwake(Grid_Others_go.transform.GetChild(i).gameObject);
                FogItems[i].SetPos(i);
            }
        }
        public override void OnDestroy()
        {
            base.OnDestroy();
            // Each item's OnDestroy also destroys that child's GameObject.
            for(int i =0 ; i<FogItems.Length; i++)
            {
                FogItems[i].OnDestroy();
            }
            FogItems = null;
            exploreTS = null;
        }
    }
}
