/*
 * Panel view type that adds no members to CreateRolePanel.
 */
using UnityEngine;

namespace UI
{
	public class CreateRoleFaceView : CreateRolePanel
	{
	}
}
