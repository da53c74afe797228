/// <summary>
/// A checkpoint's state as the server sends it (unit.state = (CHECK_POINT_STATE)state): locked,
/// open (New), passed (Unlock), or passed for the first time just now. The other names are the same
/// states as the screens call them.
/// </summary>
public enum CHECK_POINT_STATE
{
	NONE = 0,
	New = 1,
	Unlock = 2,
	FIRST_PASS = 3,
	CPS_COMPLETE = Unlock,
	CLEARANCE = Unlock,
	FIGHTED = Unlock,
	PASS = Unlock,
	CPS_UNLOCK = Unlock,
	UNOPEN = NONE,
	FINISH = Unlock,
	OPEN = New,
	COMPT = Unlock,
	NOT_OPEN = NONE,
	FIRST_COMPLETED = FIRST_PASS,
	CLOSE = NONE,
	LOCKED = NONE
}
