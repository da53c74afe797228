using Newtonsoft.Json;

/// <summary>
/// Reads and writes the message bodies and the HTTP replies as JSON text, through Newtonsoft.Json.
/// </summary>
public static class JSON
{
	public static T parse<T> (string json)
	{
		return JsonConvert.DeserializeObject<T> (json);
	}

	public static string stringify (object obj)
	{
		return JsonConvert.SerializeObject (obj);
	}
}
