/*
 * Float-tips view with no behavior beyond its CommonFloatTipsUIPanel base.
 */
using UnityEngine;

public class CommonFloatTipsFaceView : CommonFloatTipsUIPanel
{
    
}
