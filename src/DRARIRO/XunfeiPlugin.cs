// Stand-in for the voice-chat SDK plugin: a desktop player has none, so PluginsSdkMgr.xunfeiPlugin stays null.
namespace DRARIRO
{
	/// <summary>
	/// The voice-chat plugin: records, uploads and plays voice messages of the chat groups.
	/// </summary>
	public class XunfeiPlugin
	{
		public bool IsLoginSuccess;
		public bool isHasPermission;

		public void CheckGroups(string groups)
		{
		}

		public void StartRecordingIMClientMgr(string folder, string fileName)
		{
		}

		public void StopRecordingIMClientMgr()
		{
		}

		public void SendUpAudioMsg(string chatId, string path, bool isPublic, string name, string type)
		{
		}

		public void PlayMsg(string localPath, string notify, string seqId, bool isPublic, string onlyId)
		{
		}

		public void StopPlayIMClientMgr()
		{
		}

		public bool IsExistSound(string localPath, string seqId)
		{
			return System.IO.File.Exists(localPath);
		}
	}
}
