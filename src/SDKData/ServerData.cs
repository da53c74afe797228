/*
 * Plain data holders with public fields and no logic, shaped as nested response bodies. Wrappers
 * such as HTTPData, HTTPBulletinData and IsCertificationData pair a numeric code with a data
 * object, and LoginData carries the array of ServerData entries.
 */
using UnityEngine;

namespace SDKData
{
	public class ServerData
	{
		public int server_id;
		public string name;
		public string showname;
		public string host;
		public int[] ports;
		/// <summary>
		/// These flags are ints, not bools, so callers must compare them against numbers.
		/// </summary>
		public int isNew;
		public int isRecommend;
		public int state;
		public int isLast;
		public int isHas;
		public string startTime;
		public string clientVersion;
		public string lastLoginTime;

	}

	public class LoginData
	{
		public int uid;
		public string token;
		public uint state;
		public uint securityCode;
		public ServerData[] servers;
        /// <summary>
        /// These three strings start as empty strings, while token and the other unset reference
        /// fields start as null.
        /// </summary>
        public string cchOpenID = "";
        public string tclient = "";
        public string openid = "";
    }

	public class BulletinData
	{
		public Notice[] noticeList;
	}

	public class Notice
	{
		public int noticeID;
		public string context;
		public string title;
	}

	public class HTTPData
	{
		/// <summary>
		/// Declared as int here and in HTTPBulletinData, but as uint in the other code fields.
		/// </summary>
		public int code;
		public LoginData data;
	}

	public class HTTPChangePassWordData
	{
		public uint code;
	}

	public class HTTPFastLoginData
	{
		public uint code;
		public FastLoginData data;
	}

	public class FastLoginData
	{
		public string username;
		public string password;
	}

	public class HideActivityData
	{
		public uint code;
		public string data = "";
		public string data_type = "";
	}

	public class HTTPBulletinData
	{
		public int code;
		public BulletinData data;
	}

	public class JSVersionInfo
	{
		public string name;
		public string assetsvs;
		public string servervs;
	}

	public class IsAuthData
	{
		public uint isAuth;
		public uint isTourists;
		public uint isTimeout;
	}

	public class IsCertificationData
	{
		public uint code;
		public IsAuthData data;
	}

	public class AuthSuccessData
	{
		public uint authSuccess;
	}

	public class CertificationData
	{
		public uint code;
		public AuthSuccessData data;
	}

	public class securityCodeData
	{
		public uint securityCode;
	}

	public class RegVerificationData
	{
		public uint code;
		public securityCodeData data;
	}

	public class BindPhoneData
	{
		public uint code;
	}
}
