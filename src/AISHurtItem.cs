/*
 * Wraps one round block of a damage summary. It finds the round label and the Win and Lose
 * sprites. It then builds seven damage rows for the hero side and seven for the monster side from
 * fixed child paths. It only binds views and has no logic of its own, so callers fill it through
 * the public fields.
 */
using UnityEngine;

public class AISHurtItem
{
    public Transform mTransform;
    public UILabel roundtxt;
    public UISprite Win;
    public UISprite Lose;
    public AISHurtHeroItem[] lefts;
    public AISHurtHeroItem[] rights;

    public AISHurtItem(Transform mTransform)
    {
        this.mTransform = mTransform;
        roundtxt = mTransform.Find("roundtxt").GetComponent<UILabel>();
        Win = mTransform.Find("Win").GetComponent<UISprite>();
        Lose = mTransform.Find("Lose").GetComponent<UISprite>();

        // Slots 0 to 6 map to HurtItem1 to HurtItem7 under "hero". If a child is missing, Find
        // returns null and the row constructor throws when it reads gameObject.
        lefts = new AISHurtHeroItem[7];
        lefts[0] = new AISHurtHeroItem(mTransform.Find("hero/HurtItem1"));
        lefts[1] = new AISHurtHeroItem(mTransform.Find("hero/HurtItem2"));
        lefts[2] = new AISHurtHeroItem(mTransform.Find("hero/HurtItem3"));
        lefts[3] = new AISHurtHeroItem(mTransform.Find("hero/HurtItem4"));
        lefts[4] = new AISHurtHeroItem(mTransform.Find("hero/HurtItem5"));
        lefts[5] = new AISHurtHeroItem(mTransform.Find("hero/HurtItem6"));
        lefts[6] = new AISHurtHeroItem(mTransform.Find("hero/HurtItem7"));

        // The monster side uses the same seven-slot layout, so lefts and rights share indices 0 to
        // 6.
        rights = new AISHurtHeroItem[7];
        rights[0] = new AISHurtHeroItem(mTransform.Find("monster/HurtItem1"));
        rights[1] = new AISHurtHeroItem(mTransform.Find("monster/HurtItem2"));
        rights[2] = new AISHurtHeroItem(mTransform.Find("monster/HurtItem3"));
        rights[3] = new AISHurtHeroItem(mTransform.Find("monster/HurtItem4"));
        rights[4] = new AISHurtHeroItem(mTransform.Find("monster/HurtItem5"));
        rights[5] = new AISHurtHeroItem(mTransform.Find("monster/HurtItem6"));
        rights[6] = new AISHurtHeroItem(mTransform.Find("monster/HurtItem7"));



    }
}
