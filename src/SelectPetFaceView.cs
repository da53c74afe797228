/*
 * View for the pet selection panel; its widgets come from SelectPetUIPanel.
 */
using UI;
using UnityEngine;
public class SelectPetFaceView : SelectPetUIPanel
{
    public SelectPetFaceView()
    {
    }
}
