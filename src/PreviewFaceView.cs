/*
 * An empty subclass that takes all of its behaviour from PreviewUIPanel.
 */
using UnityEngine;

public class PreviewFaceView : PreviewUIPanel
{
}
