using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

/// <summary>
/// The native helpers that JSUtil hands on to: hashes, ids, regular expressions, compression,
/// Base64 and time formatting (times are seconds since 1970, formatted as given).
/// </summary>
public static class Util
{
	private static System.Random random = new System.Random();
	private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	public static string GetMD5(byte[] bytes)
	{
		StringBuilder sb = new StringBuilder();
		foreach (byte b in MD5.HashData(bytes))
		{
			sb.Append(b.ToString("x2"));
		}
		return sb.ToString();
	}

	public static string MD5Encrypt(string text)
	{
		return GetMD5(Encoding.UTF8.GetBytes(text));
	}

	public static string GetCrc32(string text)
	{
		uint crc = 0xFFFFFFFF;
		foreach (byte b in Encoding.UTF8.GetBytes(text))
		{
			crc ^= b;
			for (int i = 0; i < 8; i++)
			{
				crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
			}
		}
		return (~crc).ToString("x8");
	}

	public static string GetOnlyId()
	{
		return Guid.NewGuid().ToString("N");
	}

	/// <summary>
	/// A random key for the values that AntiCheatMgr keeps. It stays below 2^16, so a price kept
	/// with it in a float (RechargeCardUnit.RMB) reads back exact.
	/// </summary>
	public static uint AntiCheating()
	{
		return (uint)random.Next(1, 1 << 16);
	}

	/// <summary>
	/// count characters with codes from min up to, not including, max.
	/// </summary>
	public static string GetRandomString(int min, int max, int count)
	{
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < count; i++)
		{
			sb.Append((char)random.Next(min, max));
		}
		return sb.ToString();
	}

	public static bool RegexIsMatch(string pattern, string input)
	{
		return Regex.IsMatch(input, pattern);
	}

	public static string Replace(string input, string pattern, string replacement)
	{
		return Regex.Replace(input, pattern, replacement);
	}

	/// <summary>
	/// A Chinese character counts 2, other characters 1.
	/// </summary>
	public static int getBytesNum(string str)
	{
		int count = 0;
		foreach (char c in str)
		{
			count += c > 127 ? 2 : 1;
		}
		return count;
	}

	/// <summary>
	/// Seconds from now, by the device clock, until overTime (set by JSUtil.SetOverTime).
	/// </summary>
	public static int GetCurProtectTime(int overTime)
	{
		return overTime - (int)(DateTime.Now.Ticks / TimeSpan.TicksPerSecond);
	}

	public static string ToBase64String(byte[] datas)
	{
		return Convert.ToBase64String(datas);
	}

	public static byte[] FromBase64String(string datas)
	{
		return Convert.FromBase64String(datas);
	}

	public static byte[] ZipCompress(string jsonDatas)
	{
		using (MemoryStream output = new MemoryStream())
		{
			using (GZipStream zip = new GZipStream(output, CompressionMode.Compress))
			{
				byte[] bytes = Encoding.UTF8.GetBytes(jsonDatas);
				zip.Write(bytes, 0, bytes.Length);
			}
			return output.ToArray();
		}
	}

	public static string ZipDecompress(byte[] bytes)
	{
		using (GZipStream zip = new GZipStream(new MemoryStream(bytes), CompressionMode.Decompress))
		using (StreamReader reader = new StreamReader(zip, Encoding.UTF8))
		{
			return reader.ReadToEnd();
		}
	}

	public static List<List<string>> GetListArr()
	{
		return new List<List<string>>();
	}

	public static List<string> GetList()
	{
		return new List<string>();
	}

	public static string ToJsoin(List<List<string>> list)
	{
		return JsonConvert.SerializeObject(list);
	}

	public static string FormatTimeYYMMDD(uint timer)
	{
		return Epoch.AddSeconds(timer).ToString("yyyy-MM-dd HH:mm");
	}

	public static string FormatTimeMMDD(uint timer)
	{
		return Epoch.AddSeconds(timer).ToString("MM-dd HH:mm");
	}

	public static string GetYYMMDD(uint timer)
	{
		return Epoch.AddSeconds(timer).ToString("yyyy-MM-dd");
	}

	public static string GetHHMMSS(double timer)
	{
		return Epoch.AddSeconds(timer).ToString("HH:mm:ss");
	}

	/// <summary>
	/// A desktop player has no vibrator.
	/// </summary>
	public static void MobileVebrate()
	{
	}

	/// <summary>
	/// Profiler samples: this player runs no profiler.
	/// </summary>
	public static void Begin_CS_Sample(string name)
	{
	}

	public static void End_CS_Sample()
	{
	}
}
