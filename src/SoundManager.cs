/*
 * Plays game sounds through the AudioSource on the same object, and only while gameSetting has
 * sound on; each Make method picks one clip.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
	public GameSetting gameSetting;

	// One clip for each PlayerState, in its order.
	public AudioClip[] playerSounds;
	public AudioClip gotItemSound;
	public AudioClip gotPackCoinSound;
	public AudioClip skill1ASound;
	public AudioClip heroTransformSound;

	private AudioSource audioSource;

	private void Awake() {
		// The object needs an AudioSource before Awake runs, or every later PlaySound fails.
		audioSource = GetComponent<AudioSource>();
	}

	public void MakePlayerSound(PlayerState state) {
		PlaySound(playerSounds[(int)state]);
	}

	public void MakeGotItemSound() {
		PlaySound(gotItemSound);
	}

	public void MakeGotPackCoinSound() {
		PlaySound(gotPackCoinSound);
	}

	public void MakeSkill1ASound() {
		PlaySound(skill1ASound);
	}

	public void MakeHeroTransformSound() {
		PlaySound(heroTransformSound);
	}

	void PlaySound(AudioClip clip) {
		if(gameSetting.SoundOn) {
			audioSource.PlayOneShot(clip);
		}
	}
}
