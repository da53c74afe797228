/// <summary>
/// Message subclass holding ArmoryItemList entries, each pairing an armoryItemID with an
/// armoryItemNum.
/// </summary>
public class Request15913 : Message
{
    public class ArmoryItemList
    {
        public uint armoryItemID ;
        public uint armoryItemNum ;
    }
    public ArmoryItemList[] armoryItemList;
}
