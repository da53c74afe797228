/*
 * Message subclass holding an array of id and lv entries; inside it, List names the nested class,
 * not the generic List<T>.
 */
using System.Collections.Generic;

public class Response10087 : Message
{
	public List[] list;
	public class List{
		public uint id;
		public uint lv;
	}
}
