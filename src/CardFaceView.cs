/*
 * Builds the card face's helper objects once its view is awake. Tween components come from the
 * four toggles and from the 3D hero model. One CardItem wraps the single own-card slot, one
 * CardItem wraps each child of the card icon container, and three IntegralRewardItem wrappers
 * cover the three reward slots. OnDestroy runs each CardItem's teardown and then drops the
 * references.
 */
using UnityEngine;
using UI;

public class CardFaceView : CardUIPanel
{
    public TweenPosition Toggle_Card_tp;
    public TweenPosition Toggle_Pray_tp;
    public TweenPosition Toggle_SoulBox_tp;
    public TweenPosition Toggle_bulie_tp;
    public CardItem cardone;
    public CardItem[] cards;
    public TweenScale heroTs;
    public IntegralRewardItem[] IntegralRewards;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Toggle_Card_tp = Toggle_Card_tog.GetComponent<TweenPosition>();
        Toggle_Pray_tp = Toggle_Pray_tog.GetComponent<TweenPosition>();
        Toggle_SoulBox_tp = Toggle_SoulBox_tog.GetComponent<TweenPosition>();
        Toggle_bulie_tp = Toggle_bulie_tog.GetComponent<TweenPosition>();
        heroTs = hero3D_fbx.gameObject.GetComponent<TweenScale>();

        cardone = new CardItem();
        cardone.OnAwake(CardIconItemMy_go);
        // The array is sized from the container's child count at awake time, so card slots added
        // or removed later are not wrapped.
        cards = new CardItem[CardIcon_go.transform.childCount];
        for (int i = 0; i < CardIcon_go.transform.childCount; i++)
        {
            cards[i] = new CardItem();
            cards[i].OnAwake(CardIcon_go.transform.GetChild(i).gameObject);
        }

        IntegralRewards = new IntegralRewardItem[3];
        IntegralRewards[0] = new IntegralRewardItem();
        IntegralRewards[0].OnAwake(IntegralRewardItem01_go.gameObject);
        IntegralRewards[1] = new IntegralRewardItem();
        IntegralRewards[1].OnAwake(IntegralRewardItem02_go.gameObject);
        IntegralRewards[2] = new IntegralRewardItem();
        IntegralRewards[2].OnAwake(IntegralRewardItem03_go.gameObject);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Toggle_Card_tp = null;
        Toggle_Pray_tp = null;
        Toggle_SoulBox_tp = null;
        // Each wrapper's OnDestroy runs before the array and the single slot are set to null,
        // because the calls need those references.
        cardone.OnDestroy();
        for (int i = 0; i < cards.Length; i++)
        {
            cards[i].OnDestroy();
        }
        IntegralRewards = null;
        cardone = null;
        cards = null;
        heroTs = null;
    }
}
