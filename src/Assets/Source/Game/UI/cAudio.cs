/*
 * Plays sound effects and chooses the background music, using the clips and sources on the scene's
 * AudioReferences object. Effects play as one-shots on that object's AudioSource, gated by the
 * effects option in cMasterPrefs. UpdateMusic keeps at most one music source playing, picked from
 * the current screen and table.
 */
using UnityEngine;

/// <summary>
/// Sound effects and background music, from the clips on "AudioReferences".
/// </summary>
public static class cAudio
{
	public enum Sound
	{
		tutorialProgress,
		dropBox,
		InstantKarmaOpen,
		InstantKarmaClose,
		pigmyShot,
		CannonCoinShoot,
		tornado,
		zombies,
		aww,
		jungleFence,
		cannonShot,
		monkeyDrum,
		megaDozer,
		cometCoin,
		hyperDozer,
		portalSpark,
		preDrop,
		coinDropLong,
		coinDropShort,
		prizeBarFull,
		coinCollect,
		applause,
		stopSpinSlot,
		upgradeStarted,
		upgradeComplete,
		cellReveal,
		candyBiteSound,
		pullLever,
		slotWinHigh,
		slotWinLow,
		changerSingleTickStart
	}

	static pAudioReferences refs = null;

	/// <summary>
	/// Searches only while nothing is cached: calls made before the holder exists return null and
	/// search again next time, and later calls reuse the found component.
	/// </summary>
	public static pAudioReferences references
	{
		get
		{
			if (refs == null)
			{
				GameObject holder = GameObject.Find("AudioReferences");
				if (holder != null)
				{
					refs = holder.GetComponent<pAudioReferences>();
				}
			}
			return refs;
		}
	}

	public static void PlaySound(Sound sound)
	{
		// With sound effects switched off, nothing plays.
		if (!cMasterPrefs.Instance.AfxSoundOn)
			return;

		pAudioReferences audioRefs = references;
		if (audioRefs == null)
			return;

		// PlayOneShot lets effects overlap on the single AudioSource.
		audioRefs.GetComponent<AudioSource>().PlayOneShot(GetClip(audioRefs, sound));
	}

	// plays the table's music (or the quest music on the quest screens), and stops the rest
	public static void UpdateMusic()
	{
		pAudioReferences audioRefs = references;
		if (audioRefs == null)
			return;

		AudioSource music = null;
		// With music off, no source is chosen, so the loop below stops any that are playing. Quest
		// screens take priority over the table, and any table other than the jungle gets the ocean
		// music.
		if (cOptions.isMusicOn)
		{
			if (cUI.activeId == cUI.UI.quest || cUI.activeId == cUI.UI.questCard)
				music = audioRefs.BGMusicQuest;
			else if (cMasterPrefs.Instance.TableId == (int)gConstants.TableId.JUNGLE)
				music = audioRefs.BGMusicJungle;
			else
				music = audioRefs.BGMusicOcean;
		}

		// BGMusicQuest_2 is never chosen here, but it is still stopped if playing.
		AudioSource[] sources = { audioRefs.BGMusicOcean, audioRefs.BGMusicJungle, audioRefs.BGMusicQuest, audioRefs.BGMusicQuest_2 };
		foreach (AudioSource source in sources)
		{
			if (source != music && source.isPlaying)
			{
				source.Stop();
			}
		}

		// A source that is already playing is left alone, so calling this again does not restart
		// the track.
		if (music != null && !music.isPlaying)
		{
			music.Play();
		}
	}

	/// <summary>
	/// Maps each Sound to its clip field, mostly of the same name; dropBox reads boxDrop. A value
	/// with no case gives null.
	/// </summary>
	static AudioClip GetClip(pAudioReferences audioRefs, Sound sound)
	{
		switch (sound)
		{
			case Sound.tutorialProgress: return audioRefs.tutorialProgress;
			case Sound.dropBox: return audioRefs.boxDrop;
			case Sound.InstantKarmaOpen: return audioRefs.InstantKarmaOpen;
			case Sound.InstantKarmaClose: return audioRefs.InstantKarmaClose;
			case Sound.pigmyShot: return audioRefs.pigmyShot;
			case Sound.CannonCoinShoot: return audioRefs.CannonCoinShoot;
			case Sound.tornado: return audioRefs.tornado;
			case Sound.zombies: return audioRefs.zombies;
			case Sound.aww: return audioRefs.aww;
			case Sound.jungleFence: return audioRefs.jungleFence;
			case Sound.cannonShot: return audioRefs.cannonShot;
			case Sound.monkeyDrum: return audioRefs.monkeyDrum;
			case Sound.megaDozer: return audioRefs.megaDozer;
			case Sound.cometCoin: return audioRefs.cometCoin;
			case Sound.hyperDozer: return audioRefs.hyperDozer;
			case Sound.portalSpark: return audioRefs.portalSpark;
			case Sound.preDrop: return audioRefs.preDrop;
			case Sound.coinDropLong: return audioRefs.coinDropLong;
			case Sound.coinDropShort: return audioRefs.coinDropShort;
			case Sound.prizeBarFull: return audioRefs.prizeBarFull;
			case Sound.coinCollect: return audioRefs.coinCollect;
			case Sound.applause: return audioRefs.applause;
			case Sound.stopSpinSlot: return audioRefs.stopSpinSlot;
			case Sound.upgradeStarted: return audioRefs.upgradeStarted;
			case Sound.upgradeComplete: return audioRefs.upgradeComplete;
			case Sound.cellReveal: return audioRefs.cellReveal;
			case Sound.candyBiteSound: return audioRefs.candyBiteSound;
			case Sound.pullLever: return audioRefs.pullLever;
			case Sound.slotWinHigh: return audioRefs.slotWinHigh;
			case Sound.slotWinLow: return audioRefs.slotWinLow;
			case Sound.changerSingleTickStart: return audioRefs.changerSingleTickStart;
		}
		return null;
	}
}
