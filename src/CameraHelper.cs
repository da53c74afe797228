// Stand-in for the fight camera's moves, which only change what is drawn: nothing is drawn here.
using CEvent;

/// <summary>
/// The guide's camera move in a fight, to the hero (isHero) or npc with the id or back again:
/// "Camera_MOVE_COMPLETE" is sent once the delay and the move's time have passed.
/// </summary>
public class CameraHelper
{
	public static CameraHelper instance = new CameraHelper();

	public void MoveCamera(bool isHero, int targetId, bool isMoveBack, float moveTime, float delay)
	{
		BehaviourUtil.DelayCall(delay + moveTime, () => ZEventCenter.DispatchEvent(new ZEvent("Camera_MOVE_COMPLETE")));
	}
}
