using UnityEngine;

/// <summary>
/// The game's log: every line goes to the engine's log.
/// </summary>
public static class EDebug
{
	public static void Log(object message, bool is_need_submit = true)
	{
		Debug.Log(message);
	}

	public static void LogWarning(object message, bool is_need_submit = true)
	{
		Debug.LogWarning(message);
	}

	public static void LogError(object message, bool is_need_submit = true)
	{
		Debug.LogError(message);
	}

	/// <summary>
	/// The log upload service is not part of this program: the request is only logged.
	/// </summary>
	public static void UploadLogFile(string fileName, string address)
	{
		Debug.LogWarning("No log upload service: " + fileName + " is not sent to " + address);
	}
}
