/*
 * Gathers this panel's widgets when it wakes: it finds the equipment scroll view, takes the wrap
 * content from the equipment grid, puts the five feng and five kai button sprites into two lists,
 * and wraps the shop icon object as a goods icon. OnDestroy drops these references and clears the
 * icon.
 */
using System.Collections.Generic;

public class KaiFuJiaNianHuaFaceView : KaiFuJiaNianHuaUIPanel
{
    public MUIWrapContent Equipwrap;
    public UIScrollView JiaNianHua_sv;
    public List<UISprite> btnFeng_list;
    public List<UISprite> btnKai_list;
    public InstanceIconItem Shop_Icon_Inicon;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);

        JiaNianHua_sv = mTransform.Find("Obj_equip_go/Panel_equip_pn").GetComponent<UIScrollView>();

        Equipwrap = Grid_equip_go.GetComponent<MUIWrapContent>();

        // Both lists follow button order, so index i in btnFeng_list and in btnKai_list is button
        // i + 1, from 0 for button 1 to 4 for button 5.
        btnFeng_list = new List<UISprite>();
        btnFeng_list.Add(Btn_1_feng_sp);
        btnFeng_list.Add(Btn_2_feng_sp);
        btnFeng_list.Add(Btn_3_feng_sp);
        btnFeng_list.Add(Btn_4_feng_sp);
        btnFeng_list.Add(Btn_5_feng_sp);
        btnKai_list = new List<UISprite>();
        btnKai_list.Add(Btn_1_kai_sp);
        btnKai_list.Add(Btn_2_kai_sp);
        btnKai_list.Add(Btn_3_kai_sp);
        btnKai_list.Add(Btn_4_kai_sp);
        btnKai_list.Add(Btn_5_kai_sp);
        Shop_Icon_Inicon = new InstanceIconItem(ShopIcon_go.transform, IconType.Icon_goods);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        JiaNianHua_sv = null;
        Equipwrap = null;
        btnFeng_list = null;
        btnKai_list = null;
        Shop_Icon_Inicon.Clear();
        Shop_Icon_Inicon = null;
    }
}
