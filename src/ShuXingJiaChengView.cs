/*
 * An empty subclass that gives the attribute bonus mediator a concrete view type over its panel
 * base.
 */
using UnityEngine;

public class ShuXingJiaChengView : ShuXingJiaChengUIPanel
{
}
