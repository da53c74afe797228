/*
 * Empty view type over the generated harem main panel bindings.
 */
using UnityEngine;

public class HaremMainView : HaremMainUIPanel
{

}
