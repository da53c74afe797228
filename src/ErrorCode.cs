/// <summary>
/// The code of a server reply (ServerMessage.code). 0 is success, under every name the modules use
/// for it; the files give no number for the failures, so they are numbered here from 1.
/// </summary>
public enum ErrorCode
{
	EC_OK = 0,
	success = EC_OK,
	eSucess = EC_OK,
	Succeed = EC_OK,
	SUCCESS = EC_OK,
	EC_INVALID_ACTIVITY = 1,
	EC_SHAKE_OPEN = 2,
	NoEscort = 3,
	eResLoginServerClose = 4,
	eResLoginServerOpenTime = 5,
	eResLoginServerMaintenance = 6,
	ReqLoginAccountCertCheckClosed = 7,
	ReqLoginAccountCertCheckIncorrect = 8
}
