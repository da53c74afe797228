/// <summary>
/// Binds three face views onto their panel bases. The card view gathers ten card slots, from the
/// inherited CardIconItem01_go through CardIconItem10_go, into parallel arrays so that index i
/// holds that slot's object, position and scale tweens, inner CardIcon widget, CardIconps effect
/// and an icon wrapper, while a separate wrapper serves CardIcon_go. The ranking view looks up two
/// scroll views and their wrap contents, and the help view adds nothing to its base. Each OnDestroy
/// runs the base first, then drops its references.
/// </summary>
public class XianShiBaoXiangCardFaceView : XianShiBaoXiangCardUIPanel
{
    /// <summary>
    /// These arrays are parallel: entry i of each describes the same card slot.
    /// </summary>
    public UnityEngine.GameObject[] CardIconItemObjs;
    public TweenPosition[] cardIconItemWP;
    public TweenScale[] cardIconItemTS;
    public UIWidget[] cardIconItemUIW;
    public UnityEngine.GameObject[] CardIconItemEffects;
    /// <summary>
    /// Each wrapper is built on its slot's CardIcon widget, not on the slot root, and shows goods
    /// icons.
    /// </summary>
    public InstanceIconItem[] cardIconItems;
    public InstanceIconItem oneCardIcon;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);

        // All arrays hold ten entries; slot n (01 to 10) lives at index n - 1.
        CardIconItemObjs = new UnityEngine.GameObject[10];
        cardIconItemWP = new TweenPosition[10];
        cardIconItemTS = new TweenScale[10];
        cardIconItemUIW = new UIWidget[10];
        CardIconItemEffects = new UnityEngine.GameObject[10];

        cardIconItems = new InstanceIconItem[10];

        // Kept apart from the ten slots and cleared on its own in OnDestroy.
        oneCardIcon = new InstanceIconItem(CardIcon_go, IconType.Icon_goods);

        //CardIconItem01
        CardIconItemObjs[0] = CardIconItem01_go;
        // GetComponent returns null when the slot object lacks the component, so such a slot's
        // tween entry stays null.
        cardIconItemWP[0] = CardIconItem01_go.GetComponent<TweenPosition>();
        cardIconItemTS[0] = CardIconItem01_go.GetComponent<TweenScale>();
        // Child lookups go by the names CardIcon and CardIconps inside each slot.
        cardIconItemUIW[0] = GameObjectVisitor.FindChild(CardIconItem01_go, "CardIcon").GetComponent<UIWidget>();
        CardIconItemEffects[0] = GameObjectVisitor.FindChild(CardIconItem01_go, "CardIconps");

        cardIconItems[0] = new InstanceIconItem(cardIconItemUIW[0], IconType.Icon_goods);

        //CardIconItem02
        CardIconItemObjs[1] = CardIconItem02_go;
        cardIconItemWP[1] = CardIconItem02_go.GetComponent<TweenPosition>();
        cardIconItemTS[1] = CardIconItem02_go.GetComponent<TweenScale>();
        cardIconItemUIW[1] = GameObjectVisitor.FindChild(CardIconItem02_go, "CardIcon").GetComponent<UIWidget>();
        CardIconItemEffects[1] = GameObjectVisitor.FindChild(CardIconItem02_go, "CardIconps");

        cardIconItems[1] = new InstanceIconItem(cardIconItemUIW[1], IconType.Icon_goods);

        //CardIconItem03
        CardIconItemObjs[2] = CardIconItem03_go;
        cardIconItemWP[2] = CardIconItem03_go.GetComponent<TweenPosition>();
        cardIconItemTS[2] = CardIconItem03_go.GetComponent<TweenScale>();
        cardIconItemUIW[2] = GameObjectVisitor.FindChild(CardIconItem03_go, "CardIcon").GetComponent<UIWidget>();
        CardIconItemEffects[2] = GameObjectVisitor.FindChild(CardIconItem03_go, "CardIconps");

        cardIconItems[2] = new InstanceIconItem(cardIconItemUIW[2], IconType.Icon_goods);

        //CardIconItem04
        CardIconItemObjs[3] = CardIconItem04_go;
        cardIconItemWP[3] = CardIconItem04_go.GetComponent<TweenPosition>();
        cardIconItemTS[3] = CardIconItem04_go.GetComponent<TweenScale>();
        cardIconItemUIW[3] = GameObjectVisitor.FindChild(CardIconItem04_go, "CardIcon").GetComponent<UIWidget>();
        CardIconItemEffects[3] = GameObjectVisitor.FindChild(CardIconItem04_go, "CardIconps");

        cardIconItems[3] = new InstanceIconItem(cardIconItemUIW[3], IconType.Icon_goods);

        //CardIconItem05
        CardIconItemObjs[4] = CardIconItem05_go;
        cardIconItemWP[4] = CardIconItem05_go.GetComponent<TweenPosition>();
        cardIconItemTS[4] = CardIconItem05_go.GetComponent<TweenScale>();
        cardIconItemUIW[4] = GameObjectVisitor.FindChild(CardIconItem05_go, "CardIcon").GetComponent<UIWidget>();
        CardIconItemEffects[4] = GameObjectVisitor.FindChild(CardIconItem05_go, "CardIconps");

        cardIconItems[4] = new InstanceIconItem(cardIconItemUIW[4], IconType.Icon_goods);

        //CardIconItem06
        CardIconItemObjs[5] = CardIconItem06_go;
        cardIconItemWP[5] = CardIconItem06_go.GetComponent<TweenPosition>();
        cardIconItemTS[5] = CardIconItem06_go.GetComponent<TweenScale>();
        cardIconItemUIW[5] = GameObjectVisitor.FindChild(CardIconItem06_go, "CardIcon").GetComponent<UIWidget>();
        CardIconItemEffects[5] = GameObjectVisitor.FindChild(CardIconItem06_go, "CardIconps");

        cardIconItems[5] = new InstanceIconItem(cardIconItemUIW[5], IconType.Icon_goods);

        //CardIconItem07
        CardIconItemObjs[6] = CardIconItem07_go;
        cardIconItemWP[6] = CardIconItem07_go.GetComponent<TweenPosition>();
        cardIconItemTS[6] = CardIconItem07_go.GetComponent<TweenScale>();
        cardIconItemUIW[6] = GameObjectVisitor.FindChild(CardIconItem07_go, "CardIcon").GetComponent<UIWidget>();
        CardIconItemEffects[6] = GameObjectVisitor.FindChild(CardIconItem07_go, "CardIconps");

        cardIconItems[6] = new InstanceIconItem(cardIconItemUIW[6], IconType.Icon_goods);

        //CardIconItem08
        CardIconItemObjs[7] = CardIconItem08_go;
        cardIconItemWP[7] = CardIconItem08_go.GetComponent<TweenPosition>();
        cardIconItemTS[7] = CardIconItem08_go.GetComponent<TweenScale>();
        cardIconItemUIW[7] = GameObjectVisitor.FindChild(CardIconItem08_go, "CardIcon").GetComponent<UIWidget>();
        CardIconItemEffects[7] = GameObjectVisitor.FindChild(CardIconItem08_go, "CardIconps");

        cardIconItems[7] = new InstanceIconItem(cardIconItemUIW[7], IconType.Icon_goods);

        //CardIconItem09
        CardIconItemObjs[8] = CardIconItem09_go;
        cardIconItemWP[8] = CardIconItem09_go.GetComponent<TweenPosition>();
        cardIconItemTS[8] = CardIconItem09_go.GetComponent<TweenScale>();
        cardIconItemUIW[8] = GameObjectVisitor.FindChild(CardIconItem09_go, "CardIcon").GetComponent<UIWidget>();
        CardIconItemEffects[8] = GameObjectVisitor.FindChild(CardIconItem09_go, "CardIconps");

        cardIconItems[8] = new InstanceIconItem(cardIconItemUIW[8], IconType.Icon_goods);

        //CardIconItem10
        CardIconItemObjs[9] = CardIconItem10_go;
        // Last slot; an eleventh would need every array above grown from 10.
        cardIconItemWP[9] = CardIconItem10_go.GetComponent<TweenPosition>();
        cardIconItemTS[9] = CardIconItem10_go.GetComponent<TweenScale>();
        cardIconItemUIW[9] = GameObjectVisitor.FindChild(CardIconItem10_go, "CardIcon").GetComponent<UIWidget>();
        CardIconItemEffects[9] = GameObjectVisitor.FindChild(CardIconItem10_go, "CardIconps");

        cardIconItems[9] = new InstanceIconItem(cardIconItemUIW[9], IconType.Icon_goods);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        CardIconItemObjs = null;
        cardIconItemWP = null;
        cardIconItemTS = null;
        cardIconItemUIW = null;
        CardIconItemEffects = null;

        // Clear is called on each wrapper before its reference is dropped.
        oneCardIcon.Clear();
        oneCardIcon = null;

        // The loop reads cardIconItems before it is nulled, so it must stay ahead of that
        // assignment.
        for (int i = 0; i < cardIconItems.Length; i++)
        {
            cardIconItems[i].Clear();
        }

        cardIconItems = null;
    }
}

public class XianShiBaoXiangFaceView : XianShiBaoXiangUIPanel
{
    public MUIWrapContent PHJLEquipwrap;
    public UIScrollView PaiHangJiangLi_sv;

    public MUIWrapContent JFPHEquipwrap;
    public UIScrollView JiFenPaiHang_sv;
    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);

        // Scroll views are found by path from this panel's root, while the wrap contents come from
        // the inherited grid objects.
        PaiHangJiangLi_sv = mTransform.Find("Obj_PHJL_go/Panel_PHJL_pn").GetComponent<UIScrollView>();
        // PHJL pairs the Panel_PHJL_pn scroll view with the wrap content on Grid_PHJL_go.
        PHJLEquipwrap = Grid_PHJL_go.GetComponent<MUIWrapContent>();

        JiFenPaiHang_sv = mTransform.Find("Obj_JFJL_go/Panel_JFJL_pn").GetComponent<UIScrollView>();
        // Likewise the JFJL pair: Panel_JFJL_pn under Obj_JFJL_go and Grid_JFJL_go.
        JFPHEquipwrap = Grid_JFJL_go.GetComponent<MUIWrapContent>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        PHJLEquipwrap = null;
        PaiHangJiangLi_sv = null;

        JFPHEquipwrap = null;
        JiFenPaiHang_sv = null;
    }
}

/// <summary>
/// Adds no members; all behaviour comes from XianShiBaoXiangHelpInfoUIPanel.
/// </summary>
public class XianShiBaoXiangHelpInfoFaceView : XianShiBaoXiangHelpInfoUIPanel
{

}
