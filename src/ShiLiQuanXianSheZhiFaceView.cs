/*
 * Adds nothing to ShiLiQuanXianSheZhiUIPanel; all members come from that base.
 */
using UnityEngine;

public class ShiLiQuanXianSheZhiFaceView  : ShiLiQuanXianSheZhiUIPanel 
{
}
