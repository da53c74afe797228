/*
 * Declares a view type that inherits everything from HeroAwakenUIPanel and adds nothing.
 */
using UnityEngine;

public class HeroAwakenFaceView : HeroAwakenUIPanel
    {
    }
