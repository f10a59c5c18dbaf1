/*
 * Plays one-shot sounds loaded from Resources by name and mutes music, using two separate audio
 * sources.
 */
using UnityEngine;

namespace EscapeEngine
{
	public class AudioManager : MonoBehaviour
	{
		private AudioSource soundSource = new AudioSource();
		private AudioSource musicSource = new AudioSource();
		
		public bool MuteMusic
		{
			get
			{
				return musicSource.mute;
			}
			set
			{
				musicSource.mute = value;
			}
		}
		
		public void PlaySound (string soundName)
		{
			soundSource.PlayOneShot(Resources.Load(soundName, typeof(AudioClip)) as AudioClip);
		}
	}
}
