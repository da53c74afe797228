/*
 * Empty subclass that reuses ReturnGiftsUIPanel under its own type.
 */
using UnityEngine;

public class ReturnGiftsFaceView : ReturnGiftsUIPanel
{
}
