/*
 * Shows one day's entry in the king investment rebate grid. Init stores the rebate unit, fills the
 * goods icon and picks the background by day. UpdateView then works out the claim state from the
 * shared investment data, and clicking the item requests the reward only when that state allows a
 * claim.
 */
using UnityEngine;
using UI;
using CEvent;

public class RebateItem : ItemBase
{
    public const string NAME = "UI/KingInvestmentUI/RebateItem.prefab";

    public RebateUnit unit;

    private InstanceIconItem icon;
    private GameObject stateGo;
    private UISprite bg;

    private UISprite LightSprite;
    private UISprite LiuguangSprite;//流光特效UISprite

    bool isCanReward = false;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        icon = new InstanceIconItem(mTransform.Find("Icon").gameObject, IconType.Icon_goods);
        bg = mTransform.GetComponent<UISprite>();

        LightSprite = mTransform.Find("LightSprite").GetComponent<UISprite>();
        LiuguangSprite = mTransform.Find("LiuguangSprite").GetComponent<UISprite>();

        stateGo = mTransform.Find("State").gameObject;
        UIEventListener.Get(mTransform.gameObject).onClick = OnClick;
    }

    void OnClick(GameObject go)
    {
        if (isCanReward)
        {
            MsgKingInvestment.Instance.ReqKingInvestmentReward();
            // Stores the zero-based index of the claimed day; for example, day 5 stores 4.
            ALDAREX.GameDataMgr.kingInvestmentData.curDayIndex = unit.day - 1;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        bg = null;
        icon.Clear();
        icon = null;
        stateGo = null;

        LightSprite = null;
        LiuguangSprite = null;
    }

    public void Init(RebateUnit unit)
    {
        this.unit = unit;

        icon.SetIconType(() =>
        {
            icon.GoodsIcon.Initialize((uint)unit.id);
            icon.GoodsIcon.SetGoodNum((uint)unit.num);
            icon.GoodsIcon.SetTipsFace(!isCanReward);
        });

        // Every sixth day, such as day 6, 12 or 18, gets the highlighted background and the light
        // sprite.
        if (unit.day % 6 == 0)
        {
            bg.spriteName = "itembgpic01";
            LightSprite.gameObject.SetActive(true);
        }
        else
        {
            bg.spriteName = "itembgpic";
            LightSprite.gameObject.SetActive(false);
        }

        UpdateView();
    }

    public void UpdateView()
    {
        isCanReward = false;
        stateGo.SetActive(false);

        // Items on or before getDay show the state marker. A later item can be claimed only when
        // reward is false and the item is day getDay + 1; for example, getDay 4 makes day 5
        // claimable.
        if (ALDAREX.GameDataMgr.kingInvestmentData.inDay)
        {
            if (unit.day <= ALDAREX.GameDataMgr.kingInvestmentData.getDay)
            {
                stateGo.SetActive(true);
            }
            else
            {
                if (!ALDAREX.GameDataMgr.kingInvestmentData.reward)
                {
                    if (unit.day == ALDAREX.GameDataMgr.kingInvestmentData.getDay + 1)
                    {
                        isCanReward = true;
                    }
                }
                else
                {
                    if (unit.day == ALDAREX.GameDataMgr.kingInvestmentData.getDay)
                    {
                        stateGo.SetActive(true);
                    }
                }
            }
        }

        LiuguangSprite.gameObject.SetActive(isCanReward);

        // While the icon is still loading, the SetIconType callback in Init applies the tips flag
        // instead.
        if (!icon.IsIconLoading)
        {
            icon.GoodsIcon.SetTipsFace(!isCanReward);
        }
    }
}
