// Part of the stand-in for the NGUI widget kit: a progress bar that the player can drag.
public class UISlider : UIProgressBar
{
}
