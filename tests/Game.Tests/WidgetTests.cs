using System;
using UI;
using UnityEngine;
using Xunit;

[Collection("Game")]
public class WidgetTests : IDisposable
{
    public void Dispose()
    {
        ALDAREX.UIMgr.ForceDestroy(PanelID.CreateRoleFace);
    }

    [Fact]
    public void AClickOnTheRandomNameButtonPutsANameFromTheTableInTheLabel()
    {
        CreateRoleFaceMdt mdt = GameRun.OpenCreateRoleFace();
        mdt.view.NameInput_txt.text = "";

        UICamera.Click(mdt.view.ran_sp.gameObject);

        // A surname (type 1) then a given name (type 2) of src/Tables/roleName.txt.
        Assert.Matches("^(Li|Zhao|Chen)(Yun|Feng|Ming)$", mdt.view.NameInput_txt.text);
        Assert.Equal(mdt.view.NameInput_txt.text, mdt.view.NameInput_ip.value);
        // The click's blink stops 0.2 s later, while the screen still stands.
        PlayerLoop.Run(0.3f);
    }
}
