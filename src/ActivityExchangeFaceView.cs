/*
 * Declares ActivityExchangeFaceView as an ActivityExchangeUIPanel subclass that adds no members of
 * its own.
 */
using UnityEngine;
using UI;

public class ActivityExchangeFaceView : ActivityExchangeUIPanel
{
}
