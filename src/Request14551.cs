/// <summary>
/// Message subclass pairing a string equipID with a costEquipIDList string array, both null by
/// default.
/// </summary>
public class Request14551 : Message
{
    public string equipID;
    public string[] costEquipIDList;
}
