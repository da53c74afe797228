using UnityEngine;
using UI;

/// <summary>
/// The maintenance notice: shows the title and text it was given, the text with the given
/// alignment, until the close button is pressed.
/// </summary>
public class StopBulletinFaceMdt : MediatorBase<StopBulletinUIPanel>
{
    private string title;
    private string content;
    private NGUIText.Alignment alignment = NGUIText.Alignment.Center;

    public override PanelVO uiData => PanelData.GetPanelVO(PanelID.StopBulletinFace);

    public void SetData(string title, string content, NGUIText.Alignment alignment)
    {
        this.title = title;
        this.content = content;
        this.alignment = alignment;
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_go).onClick = OnClickClose;
    }

    public override void OnOpen()
    {
        view.Tile_txt.text = title;
        view.ContentDes_txt.text = content;
        view.ContentDes_txt.alignment = alignment;
    }

    public override void OnClose()
    {
    }

    private void OnClickClose(GameObject go)
    {
        ALDAREX.FaceCenter.CloseStopBulletinFace();
    }
}
