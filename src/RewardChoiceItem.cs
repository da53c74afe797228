/*
 * Shows one selectable reward in a choose-one list. Init stores the reward id, count and list
 * position, picks the icon style from the currently opened prop, and shows the check mark when its
 * index matches the shared choice index in prop data. A click writes its index there and
 * broadcasts an update event, but the mark itself only changes when Init runs again.
 */
using UnityEngine;
using CEvent;

public class RewardChoiceItem : UI.ItemBase
{
    public const string NAME = "UI/EquipUI/RewardChoiceItem.prefab";


    [HideInInspector]
    public UIButton Reward_btn;
    
    [HideInInspector]
    public GameObject Check_go;
    [HideInInspector]
    public InstanceIconItem RewardIcon;

    int index;
    uint ID;
    uint num;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Reward_btn = mTransform.Find("Reward_btn").GetComponent<UIButton>();
        Check_go = mTransform.Find("Check_go").gameObject;
        Check_go.SetActive(false);
        RewardIcon = new InstanceIconItem(mTransform.gameObject, IconType.Icon_goods);
        UIEventListener.Get(Reward_btn.gameObject).onClick = OnCheckClick;
    }

    public override void OnDestroy()
    {
        UnityEngine.Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        Reward_btn = null;
        Check_go = null;
        RewardIcon.Clear();
        RewardIcon = null;
    }

    void OnCheckClick(GameObject go)
    {
        // The selection lives in shared prop data rather than in the item, so a single index is
        // chosen across every item in the list.
        ALDAREX.GameDataMgr.propData.rewardChoiceIndex = index;
        ZEventCenter.DispatchEvent(new ZEvent("REWAED_CHOICE_UPDATE"));   
    }
    public void Init(uint id, uint num, int index)
    {
        ID = id;
        this.num = num;
        this.index = index;
        PropUnit propUnit = ALDAREX.GameDataMgr.propData.GetPropUnit((uint)ALDAREX.GameDataMgr.propData.curPropID);
        // Type 53 of the opened prop, not of this reward, selects the loyalty-soul icon; any other
        // type uses the plain goods icon with its tips view enabled.
        if (propUnit.config.type == 53)
        {
            RewardIcon.SetIconType(() =>
            {
                RewardIcon.GoodsIcon.InitializeLoyaltySoul(ID, true, true);
                RewardIcon.GoodsIcon.SetGoodNum(num);
            });
        }
        else
        {
            RewardIcon.SetIconType(() =>
            {
                RewardIcon.GoodsIcon.Initialize(ID);
                RewardIcon.GoodsIcon.SetGoodNum(num);
                RewardIcon.GoodsIcon.SetTipsFace(true);
            });
        }

        Check_go.SetActive(index == ALDAREX.GameDataMgr.propData.rewardChoiceIndex);
    }

}
