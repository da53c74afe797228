/*
 * View for the time-confirm panel; its widgets come from PetAdvSureUIPanel.
 */
using UI;
using UnityEngine;
/// <summary>
/// 出击冒险确认时间View
/// </summary>
public class PetAdvSureFaceView : PetAdvSureUIPanel
{
    public PetAdvSureFaceView()
    {
    }
}
