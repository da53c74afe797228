/*
 * Adds no members; the mediator uses QianDaoQueRenUIPanel's fields directly.
 */
using UnityEngine;

public class QianDaoQueRenFaceView : QianDaoQueRenUIPanel
{
	
}
