using System.Collections.Generic;
using UnityEngine;
using Ixlarel.Asset;

namespace ZMG
{
	/// <summary>
	/// Plays the sounds of the sound table through the engine's audio sources, one a sound id, on
	/// a hidden object. mute stops all; SetMute a kind (the table's soundtype); RestoreMute mutes
	/// for a while (voice chat) and then restores.
	/// </summary>
	public static class SoundMgr
	{
		public static bool mute;
		private static bool tempMute;
		private static List<int> mutedTypes = new List<int>();
		private static GameObject player;
		private static Dictionary<int, AudioSource> sources = new Dictionary<int, AudioSource>();

		public static void PlaySound(int id)
		{
			JSCSoundCfg cfg = CfgMgr.Instance.GetSoundCfg(id);
			if (mute || tempMute || cfg == null || mutedTypes.Contains(cfg.soundtype))
			{
				return;
			}
			if (player == null)
			{
				player = new GameObject("SoundMgr");
				Object.DontDestroyOnLoad(player);
			}
			AudioSource source;
			if (!sources.TryGetValue(id, out source))
			{
				source = player.AddComponent<AudioSource>();
				sources[id] = source;
			}
			source.clip = AssetMgr.LoadResource<AudioClip>(cfg.path);
			source.loop = cfg.loop;
			source.volume = cfg.volume;
			source.Play();
		}

		public static void StopSoundByID(int id)
		{
			AudioSource source;
			if (sources.TryGetValue(id, out source))
			{
				source.Stop();
			}
		}

		public static void StopSound(int id)
		{
			StopSoundByID(id);
		}

		public static void SetMute(bool isMute)
		{
			mute = isMute;
			if (isMute)
			{
				StopAll();
			}
		}

		public static void SetMute(bool isMute, SoundTypeID type)
		{
			mutedTypes.Remove((int)type);
			if (isMute)
			{
				mutedTypes.Add((int)type);
			}
		}

		public static void RestoreMute(bool isMute, bool stopPlaying = false)
		{
			tempMute = isMute;
			if (isMute && stopPlaying)
			{
				StopAll();
			}
		}

		private static void StopAll()
		{
			foreach (AudioSource source in sources.Values)
			{
				source.Stop();
			}
		}
	}
}
