/// <summary>
/// Message subclass holding an ItemList array whose nested entries each pair an itemID with an
/// itemNum.
/// </summary>
public class Request12069 : Message
{
    public class ItemList
    {
        public uint itemID ;
        public uint itemNum ;
    }
    public ItemList[] itemList;
}
