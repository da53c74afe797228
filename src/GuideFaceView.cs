/*
 * The view panel for GuideFaceMdt; it adds nothing to GuideUIPanel.
 */
using UI;
using UnityEngine;

public class GuideFaceView : GuideUIPanel
{
    public GuideFaceView():base()
    {

    }
}
