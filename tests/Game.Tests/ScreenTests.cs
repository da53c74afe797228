using System;
using System.IO;
using UnityEngine;
using Xunit;
using static GameRun;

// Screens that the main screen's buttons open through FaceCenter, on placeholder prefabs: their
// rows in the screens table, lists that fill when the code hands them their rows, and what a
// prefab would hold. The data stands where the reply handlers put it.
[Collection("Game")]
public class ScreenTests : IDisposable
{
    readonly TextWriter error = Console.Error;
    readonly StringWriter log = new StringWriter();

    public ScreenTests()
    {
        Start();
        Console.SetError(log);
    }

    public void Dispose()
    {
        Console.SetError(error);
        foreach (PanelID id in new[] { PanelID.EquipFace, PanelID.LiaoTianFace, PanelID.TotemFace, PanelID.MingGeFace, PanelID.YiJieFengJieFace })
            ALDAREX.UIMgr.ForceDestroy(id);
        ALDAREX.GameDataMgr.propData.Reset();
    }

    static Transform Rows(string path, int count)
    {
        Transform rows = null;
        // Rows past the data are hidden once the list has filled them.
        Assert.True(FramesUntil(() => (rows = Find(path)?.transform) != null && rows.childCount == count && !rows.GetChild(2).gameObject.activeSelf));
        return rows;
    }

    static string RowLabel(Transform rows, int i, string path)
    {
        return rows.GetChild(i).Find(path).GetComponent<UILabel>().text;
    }

    [Fact]
    public void TheBagListsTheItemsOnFirstOpenAndAgainOnItsTab()
    {
        // Items 1190001 and 1190002 of src/Tables/item.txt, as the item push (10006) adds them.
        ALDAREX.GameDataMgr.propData.AddPropUnitInList(new PropUnit { id = 1190001, num = 3 });
        ALDAREX.GameDataMgr.propData.AddPropUnitInList(new PropUnit { id = 1190002, num = 5 });
        ALDAREX.FaceCenter.OpenEquipFace();

        Transform rows = Rows("EquipFace(Clone)/Obj_prop_chip_go/Panel_prop_pn/Grid_prop_go", 10);
        Assert.Contains("Big war book", RowLabel(rows, 0, "Label_name"));
        Assert.Equal("x5", RowLabel(rows, 1, "Label_num"));

        // The tab fills the rows again: each item's icon is shown a second time.
        Click("EquipFace(Clone)/Toggle/Toggle_Prop_tog");
        Assert.Contains("Small war book", RowLabel(rows, 1, "Label_name"));
        Assert.DoesNotContain("UI_Icon_goods", log.ToString());
    }

    [Fact]
    public void TheChatScreenPutsItsHintInTheLabelOfItsInput()
    {
        ALDAREX.FaceCenter.OpenLiaoTian(ChatType.World);
        // The hint is the first thing the screen's OnInit writes.
        UIInput input = null;
        Assert.True(FramesUntil(() => (input = ALDAREX.FaceCenter.liaoTianFaceMdt.view.shuRuKuang_ip) != null));
        Assert.Same(input.transform.Find("shuRuKuang_txt").GetComponent<UILabel>(), input.label);
        Assert.Equal(JSUtil.FormatUIString(60220), input.label.text);
    }

    [Fact]
    public void TheTotemScreenMakesItsRowsFromTheTemplateItsPrefabLists()
    {
        ALDAREX.FaceCenter.OpenTotemFace();
        Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(PanelID.TotemFace)));
        // Ten rows, made from the first prefab of the screen's AssetGOList.
        Assert.Equal(10, Find("TotemFace(Clone)/totemGrd/totemPn_go/totem_pn/totemgrd_go").transform.childCount);
    }

    [Fact]
    public void TheRuneScreenFindsItsTabMarksAndOpensTheDecomposeScreen()
    {
        ALDAREX.FaceCenter.OpenMingGeFace();
        Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(PanelID.MingGeFace)));
        // The screen hides its tab marks when it opens, so the mark is looked up hidden.
        Assert.Same(ALDAREX.FaceCenter.mingGeFaceMdt.view.mTransform.Find("MingGeBUT_go/mgBUT_1_go/hongDian").GetComponent<UISprite>(), ALDAREX.FaceCenter.mingGeFaceMdt.view.mgBtn1_hongDian);

        // Its mediator asks for its row as GetPanelVO (PanelID.YiJieFengJieFace).
        Click("MingGeFace(Clone)/YiJieFenJie_sp");
        Assert.True(FramesUntil(() => ALDAREX.UIMgr.isOpenFace(PanelID.YiJieFengJieFace)));
    }
}
