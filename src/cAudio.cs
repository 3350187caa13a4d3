using UnityEngine;

/// <summary>
/// Sound effects and background music, from the audio_references kept on the boot object.
/// </summary>
public static class cAudio {
	// Each sound is the pAudioReferences clip of the same name.
	public enum Sound { coinBuyComplete, jungleFence, stopSpinSlot, pullLever, slotWinHigh, slotWinLow, questUnlock, applause, candyBiteSound }

	private static pAudioReferences refs;

	public static pAudioReferences references {
		get {
			if (refs == null) {
				refs = GameObject.Find("audio_references").GetComponent<pAudioReferences>();
			}
			return refs;
		}
	}

	public static void PlaySound(Sound sound) {
		if (cMasterPrefs.Instance.AfxSoundOn) {
			AudioClip clip = (AudioClip)typeof(pAudioReferences).GetField(sound.ToString()).GetValue(references);
			references.GetComponent<AudioSource>().PlayOneShot(clip);
		}
	}

	/// <summary>
	/// Quest music on the quest scene, elsewhere the music of the table (0 is the ocean one); the others stop.
	/// </summary>
	public static void UpdateMusicOnQuestScene(bool onQuest) {
		AudioSource music = onQuest ? references.BGMusicQuest : cMasterPrefs.Instance.TableId == 0 ? references.BGMusicOcean : references.BGMusicJungle;
		AudioSource[] all = { references.BGMusicOcean, references.BGMusicJungle, references.BGMusicQuest };
		foreach (AudioSource source in all) {
			if (source != music) {
				source.Stop();
			}
		}
		if (!music.isPlaying) {
			music.Play();
		}
	}
}
