/*
 * Adds nothing to PropTipsUIPanel; the base panel supplies all behaviour.
 */
using UnityEngine;

public class PropTipsFaceView : PropTipsUIPanel
{

}
