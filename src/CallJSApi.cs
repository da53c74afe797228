using System.Reflection;
using UnityEngine;

/// <summary>
/// Calls from the native side into the script layer (MHJsApi) and into Java on Android.
/// jsStr holds the last string that the script layer handed on (MHJsApi.SetNeedNext).
/// </summary>
public static class CallJSApi
{
	public enum JsObjToCSID
	{
		LEVEL,
		PLAYER,
		HERO,
		GUIDE,
		YONGZHEZHANCHANG,
		JINGJICHANG,
		KUAFUJINGJICHANG,
		BOSS,
		SHILIBOSS,
		KURUNU,
		YINGER,
		JUNTUANZHANCHANG,
		GUOJIAZHANCHANG,
	}

	public static string jsStr;
	private static MHJsApi jsApi = new MHJsApi();

	public static void CallLoadJsObjToCs()
	{
		jsApi.LoadJsObjToCs();
	}

	/// <summary>
	/// Calls the script layer's public function of that name; one that it lacks is logged.
	/// </summary>
	public static void CallJsFun(string name)
	{
		MethodInfo method = typeof(MHJsApi).GetMethod(name, new System.Type[0]);
		if (method == null)
		{
			EDebug.LogWarning("No script function " + name);
			return;
		}
		method.Invoke(jsApi, null);
	}

	/// <summary>
	/// The checksum of the script code: this program runs no separate script code, so it has
	/// none to give ("-1").
	/// </summary>
	public static string GetJsNum()
	{
		return "-1";
	}

	public static AndroidJavaObject GetJavaStaticAJO(AndroidJavaClass javaClass, string name)
	{
		return javaClass.GetStatic<AndroidJavaObject>(name);
	}

	public static AndroidJavaObject CallJavaAJO(AndroidJavaObject javaObject, string name)
	{
		return javaObject.Call<AndroidJavaObject>(name);
	}

	public static string GetJavaString(AndroidJavaObject javaObject, string name)
	{
		return javaObject.Get<string>(name);
	}
}
