using System;
using UI;
using UnityEngine;
using Xunit;

[Collection("Game")]
public class EngineTests : IDisposable
{
    public void Dispose()
    {
        ALDAREX.UIMgr.ForceDestroy(PanelID.CreateRoleFace);
    }

    [Fact]
    public void AScreenOpenedThroughFaceCenterGetsItsPrefabFromAssetMgrAndBindsItsWidgets()
    {
        CreateRoleFaceMdt mdt = GameRun.OpenCreateRoleFace();

        Assert.True(mdt.isOpen);
        Assert.Same(ZMG.GlobalGOMgr.uiparent, mdt.go.transform.parent);
        Assert.Same(mdt.go.transform.Find("Obj_ran/ran_sp").gameObject, mdt.view.ran_sp.gameObject);
        Assert.NotNull(mdt.view.ok_btn);
        Assert.NotNull(mdt.view.NameInput_ip);
        // OnInit ran on the bound widgets: a name from the roleName table stands in the input and its label.
        Assert.NotEqual("", mdt.view.NameInput_txt.text);
        Assert.Equal(mdt.view.NameInput_txt.text, mdt.view.NameInput_ip.value);
    }
}
