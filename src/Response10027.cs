
/// <summary>
/// isOccurMystery value plus finalList, each entry with roleExp, addCopper and its own itemList.
/// </summary>
public class Response10027 : Message
{
	public uint isOccurMystery;
	public FinalInfo[] finalList;
	public class FinalInfo{
		public uint roleExp;
		public uint addCopper;
		public Item[] itemList;
		public class Item{
			public uint itemID;
			public uint itemNum;
		}
	}
}
