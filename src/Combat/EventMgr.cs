// Written from the callers of the first commit because the combat engine was not in it.
namespace ZGame
{
    public static class EventMgr
    {
        public const string UPDATE_EQUIP = "UPDATE_EQUIP";
    }
}
