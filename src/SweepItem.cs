/*
 * Fills one row of a sweep results list: title, copper, exp and reward icons. UpdateView sets the
 * title and totals and then starts CreatRewardsItem. That method adds one icon and schedules
 * itself after DELAY seconds with the next index until every item is shown, so icons appear one by
 * one. levelData.ispush is written by UpdateView and read by CreatRewardsItem, so the two must run
 * in that order. The pending delay id is kept so OnDestroy can stop the chain.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;

public class SweepItem : UI.ItemBase
{
    public const string PATH = "UI/SceneUI/SweepItem.prefab";
    public const float DELAY = 0.2f;
    public const int ITEM_HEIGHT = 208;

    UILabel _lab_tile;
    UILabel _lab_copper;
    GameObject _obj_copper_double;
    UILabel _lab_exp;
    GameObject _obj_exp_double;
    UIGrid _grid;

    uint _delayId;
    public List<Sce_sweep_reward> _sweep_reward_list = new List<Sce_sweep_reward>();

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        _lab_tile = mTransform.Find("Label_tile_txt").GetComponent<UILabel>();
        _lab_copper = mTransform.Find("Obj_copper/Label_copper").GetComponent<UILabel>();
        _obj_copper_double = mTransform.Find("Obj_copper/Obj_double").gameObject;
        _lab_exp = mTransform.Find("Obj_exp/Label_exp").GetComponent<UILabel>();
        _obj_exp_double = mTransform.Find("Obj_exp/Obj_double").gameObject;
        _grid = mTransform.Find("Grid_grd").GetComponent<UIGrid>();

    }

    public override void OnDestroy()
    {
        _lab_tile = null;
        _lab_copper = null;
        _obj_copper_double = null;
        _lab_exp = null;
        _obj_exp_double = null;
        _grid = null;
        BehaviourUtil.StopCoroutine(_delayId);
        ClearItemBase(_sweep_reward_list);
        Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
    }

    public void UpdateView(ResChapterFinishData data, int count, bool isPushMap)
    {
        bool isDoubleReward = false;
        if (!isPushMap)
        {
            // Normal sweep: amounts count as doubled only when double reward is open for the
            // current check and double copper and exp are supported for SweepWipe. The title comes
            // from UI string 200 with the sweep number.
            isDoubleReward = ALDAREX.GameDataMgr.levelData.IsOpenDoubleRewardByCurCheck() &&
                             ALDAREX.GameDataMgr.levelData.IsSupportDoubleCopperAndExp(FunctionType.SweepWipe);
            _lab_tile.text = JSUtil.FormatUIString(200, count);
            ALDAREX.GameDataMgr.levelData.ispush = false;
        }
        else
        {
            // Push mode: count is a 1-based index into listAwardPushMap, and the title uses the
            // check point's new chapter and check ids. Spacing differs when either id is 1, e.g. 1
            // and 1 give " 1  -  1", while 3 and 7 give "3 - 7".
            var completedCheckPointId = ALDAREX.GameDataMgr.levelData.listAwardPushMap[count - 1];
            var complementCheckUnit = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit(completedCheckPointId); //获取完成的关卡配置数据
            var chapterId = complementCheckUnit.cfg.new_chapter_id; //sheet新章节id
            var checkPointId = complementCheckUnit.cfg.new_checkpoint_id; //sheet新关卡id
            if (chapterId == 1 && checkPointId == 1)
            {
                _lab_tile.text = EString.EFormat(" {0}  -  {1}", chapterId, checkPointId);
            }else if (chapterId == 1)
            {
                _lab_tile.text = EString.EFormat(" {0}   - {1}", chapterId, checkPointId);
            }else if (checkPointId == 1)
            {
                _lab_tile.text = EString.EFormat(" {0} -  {1}", chapterId, checkPointId);
            }
            else
            {
                _lab_tile.text = chapterId + " - " + checkPointId;
            }
            ALDAREX.GameDataMgr.levelData.ispush = true;
        }

        // A doubled total is shown halved and clamped at 0, e.g. addCopper 300 shows 150 with the
        // double marker. The marker appears only for a value above 0.
        int copper = Mathf.Max((int)(isDoubleReward ? data.addCopper / 2 : data.addCopper), 0);
        int exp = Mathf.Max((int)(isDoubleReward ? data.roleExp / 2 : data.roleExp), 0);
        _lab_copper.text = copper.ToString();
        _lab_exp.text = exp.ToString();
        _obj_copper_double.SetActive(isDoubleReward && copper > 0);
        _obj_exp_double.SetActive(isDoubleReward && exp > 0);

        CreatRewardsItem(data,0);
    }

    void CreatRewardsItem(ResChapterFinishData _data, int _count)
    {
        // Push mode never marks icons as doubled; otherwise only IsOpenDoubleRewardByCurCheck
        // decides, without the SweepWipe check used for copper and exp.
        bool isDoubleReward = false;
        if (ALDAREX.GameDataMgr.levelData.ispush)
        {
            isDoubleReward = false;
        }
        else
        {
            isDoubleReward = ALDAREX.GameDataMgr.levelData.IsOpenDoubleRewardByCurCheck();
        }
        ResChapterFinishData data = _data;
        int count = _count;
        // Ends the delayed chain once every item has an icon.
        if (count >= data.itemList.Count) return;
        Sce_sweep_reward reward = SceneSweepFaceMdt.CreatSweepReward(data.itemList[count].id, data.itemList[count].num, _grid.gameObject, isDoubleReward);
        // Icons are laid out left to right in 120-unit steps, e.g. the fourth icon (count 3) lands
        // at x 360.
        reward.mTransform.localPosition = new Vector3(count * Sce_sweep_reward.IconWidth(isDoubleReward) , 0, 0);
        _sweep_reward_list.Add(reward);
        _delayId = BehaviourUtil.JSDelayCall(DELAY, CreatRewardsItem , data, ++count);
    }
}
