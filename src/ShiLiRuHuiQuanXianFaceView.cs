/*
 * Adds nothing to ShiLiRuHuiQuanXianUIPanel; all members come from that base.
 */
using UnityEngine;

public class ShiLiRuHuiQuanXianFaceView : ShiLiRuHuiQuanXianUIPanel
{
}
