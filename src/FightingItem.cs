/*
 * Drives one stage cell: OnAwake caches the labels and sprites under the "data" node, and SetData
 * repaints them from a FightingViewItemData. SetData first chooses between a stage entry and a box
 * entry. For a stage it picks one of three label pairs by state, greys the stars and icon for
 * state 1, and takes the star count and icon from level data and the trial robot table. HideItem
 * toggles only the "data" node, and OnDestroy removes the whole cell object.
 */
using UI;
using UnityEngine;

public class FightingItem : ItemBase
{
    /// <summary>
    /// OnAwake replaces any serialized value with a new three-element array, so indices 0..2 map to
    /// star1..star3.
    /// </summary>
    [SerializeField]
    private UISprite[] stars;//关卡完成星星
    private UILabel city_txt;//已完成
    private UILabel cityhui_txt;//未开始
    private UILabel citycurrent_txt;//进行中
    private UILabel time_txt;//关卡完成时间
    private UILabel timehui_txt;//未开始
    private UILabel timecurrent_txt;//进行中
    private UISprite finish_sp;//关卡完成图标
    private UISprite level_sp;//关卡等级图标
    private GameObject mDataGo;//不是关卡箱子时显示的节点

    public FightingViewItemData fvItemData;//关卡数据
    private JSCTrialrobotCfg trialRobotCfg;//模拟战关卡表
    public const string NAME = "UI/ProvingGroundsUI/FightingItem.prefab";
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // Paths are relative to the cell root; if a child is missing, Find returns null and the
        // GetComponent call on it throws.
        mDataGo = mTransform.Find("data").gameObject;
        city_txt = mTransform.Find("data/city_txt").GetComponent<UILabel>();
        cityhui_txt = mTransform.Find("data/cityhui_txt").GetComponent<UILabel>();
        citycurrent_txt = mTransform.Find("data/citycurrent_txt").GetComponent<UILabel>();
        level_sp = mTransform.Find("data/level_sp").GetComponent<UISprite>();
        finish_sp = mTransform.Find("data/finish_sp").GetComponent<UISprite>();
        time_txt = mTransform.Find("data/time_txt").GetComponent<UILabel>();
        timehui_txt = mTransform.Find("data/timehui_txt").GetComponent<UILabel>();
        timecurrent_txt = mTransform.Find("data/timecurrent_txt").GetComponent<UILabel>();
        stars = new UISprite[3];
        stars[0] = mTransform.Find("data/star1").GetComponent<UISprite>();
        stars[1] = mTransform.Find("data/star2").GetComponent<UISprite>();
        stars[2] = mTransform.Find("data/star3").GetComponent<UISprite>();
    }
    public override void OnDestroy()
    {
        // Removes the cell's own root GameObject; Unity carries out the destruction at the end of
        // the frame.
        GameObject.Destroy(mTransform.gameObject);
        base.OnDestroy();
        stars = null;

        time_txt = null;
        city_txt = null;
        cityhui_txt = null;
        citycurrent_txt = null;
        level_sp = null;
        time_txt = null;
        timehui_txt = null;
        timecurrent_txt = null;
        finish_sp = null;
        mDataGo = null;
    }
    /// <summary>
    /// 隐藏关卡显示
    /// </summary>
    /// <param name="isHide">true隐藏   false显示</param>
    public void HideItem(bool isHide)
    {
        // Only the "data" child is toggled, so the cell root itself stays active.
        mDataGo.SetActive(!isHide);
    }
    /// <summary>
    /// 设置关卡数据
    /// </summary>
    /// <param name="datas"></param>
    public void SetData(params object[] datas)
    {
        // datas[0] must be a FightingViewItemData or this cast throws; any further entries are
        // ignored.
        fvItemData = (FightingViewItemData)datas[0];
        // Clears the finish mark and grey tint first so a reused cell does not keep the look of
        // earlier data; the branches below turn them back on where needed.
        finish_sp.gameObject.SetActive(false);
        JSUtil.SetNotHui(level_sp);
        if (!fvItemData.isBox)
        {
            CheckPointUnit unit = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)fvItemData.checkPointId);
            // When the check point is found, its star count replaces the passed one and is written
            // back into fvItemData itself.
            if (unit != null) fvItemData.star = (int)unit.stars;
            trialRobotCfg = CfgMgr.Instance.GetTrialrobotCfg(fvItemData.checkPointId);//模拟战关卡表
            for (int i = 0; i < stars.Length; i++)
            {
                // Star i shows when the count exceeds i: with star = 2, stars[0] and stars[1] show
                // and stars[2] hides.
                stars[i].gameObject.SetActive(fvItemData.star > i);
                if (fvItemData.state == 1) JSUtil.SetHui(stars[i]);
                else JSUtil.SetNotHui(stars[i]);
            }
            // State 0 fills the plain pair, state 1 the hui pair plus the finish mark, and any
            // other value the current pair; the other two pairs are blanked, so only one name and
            // title pair shows.
            if (fvItemData.state == 0)
            {
                city_txt.text = fvItemData.name;
                time_txt.text = fvItemData.tileName;
                cityhui_txt.text = "";
                timehui_txt.text = "";
                citycurrent_txt.text = "";
                timecurrent_txt.text = "";
            }
            else if (fvItemData.state == 1)
            {
                city_txt.text = "";
                time_txt.text = "";
                cityhui_txt.text = fvItemData.name;
                timehui_txt.text = fvItemData.tileName;
                citycurrent_txt.text = "";
                timecurrent_txt.text = "";
                finish_sp.gameObject.SetActive(true);
                JSUtil.SetHui(level_sp);
            }
            else
            {
                city_txt.text = "";
                time_txt.text = "";
                cityhui_txt.text = "";
                timehui_txt.text = "";
                citycurrent_txt.text = fvItemData.name;
                timecurrent_txt.text = fvItemData.tileName;

            }
            level_sp.spriteName = trialRobotCfg.checkpoint_icon;
            // The icon takes its sprite's own size in the atlas, unlike the fixed 150 by 150 used
            // for boxes.
            level_sp.width = level_sp.atlas.GetSprite(level_sp.spriteName).width;
            level_sp.height = level_sp.atlas.GetSprite(level_sp.spriteName).height;
            level_sp.transform.localPosition = new UnityEngine.Vector3(-105, 68, 0);
        }
        else
        {
            // Box entries show no text or stars; the icon moves to x = 10 and is greyed, with the
            // finish mark, only when state is 1.
            level_sp.transform.localPosition = new UnityEngine.Vector3(10, 68, 0);
            if (fvItemData.state == 1)
            {
                JSUtil.SetHui(level_sp);
                finish_sp.gameObject.SetActive(true);
            }
            level_sp.spriteName = fvItemData.chapterCfg.mapName;
            level_sp.width = 150;
            level_sp.height = 150;
            city_txt.text = "";
            time_txt.text = "";
            cityhui_txt.text = "";
            timehui_txt.text = "";
            citycurrent_txt.text = "";
            timecurrent_txt.text = "";
            for (int i = 0; i < stars.Length; i++)
            {
                stars[i].gameObject.SetActive(false);
            }
        }
    }
}
