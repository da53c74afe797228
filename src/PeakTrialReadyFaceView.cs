/*
 * Declares the ready face view as a PeakTrialReadyUIPanel with nothing added.
 */
using UnityEngine;

public class PeakTrialReadyFaceView : PeakTrialReadyUIPanel
{
}
