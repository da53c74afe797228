/*
 * After the base setup, gathers the panel's seven effect objects, name labels and content labels
 * into three lists.
 */
using System.Collections.Generic;
using UnityEngine;

public class ArenaInterServicePromotionInfoFaceView : ArenaInterServicePromotionInfoUIPanel
{

	public List<UILabel> names;
	public List<UILabel> contents;
	public List<GameObject> effects;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        names = new List<UILabel>();
		contents = new List<UILabel>();
		effects = new List<GameObject>();

        // The order of the Add calls sets each index. Effect1_go becomes index 0 and Effect7_go
        // index 6, and the name and content lists follow the same numbering.
        effects.Add(Effect1_go);
        effects.Add(Effect2_go);
        effects.Add(Effect3_go);
        effects.Add(Effect4_go);
        effects.Add(Effect5_go);
        effects.Add(Effect6_go);
        effects.Add(Effect7_go);

        names.Add(name1_txt);
		names.Add(name2_txt);
		names.Add(name3_txt);
		names.Add(name4_txt);
		names.Add(name5_txt);
		names.Add(name6_txt);
		names.Add(name7_txt);
		
		contents.Add(content1_txt);
		contents.Add(content2_txt);
		contents.Add(content3_txt);
		contents.Add(content4_txt);
		contents.Add(content5_txt);
		contents.Add(content6_txt);
		contents.Add(content7_txt);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        names = null;
        contents = null;
    }

}
