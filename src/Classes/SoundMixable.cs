using System.Collections.Generic; 
using UnityEngine;

/*
 * A mixer of the sources of one kind of sound: it plays a free source at a random volume and pitch,
 * each source already playing lowering the next one's volume, never more than its count at once.
 */
public class SoundMixable : MonoBehaviour
{
	private List<AudioSource> sources;
	private float c;			// how much each playing source lowers the next one's volume
	private int max;			// how many may play at once
	private float minVolume;
	private float maxVolume;
	private float minPitch;
	private float maxPitch;

	public void init(List<AudioSource> pSources, float pC, float pCInit, int pMax, float pMinVolume, float pMaxVolume, float pMinPitch, float pMaxPitch)
	{
		sources = pSources;
		c = pC;
		max = pMax;
		minVolume = pMinVolume;
		maxVolume = pMaxVolume;
		minPitch = pMinPitch;
		maxPitch = pMaxPitch;
	}

	public void mixAndPlaySound()
	{
		List<AudioSource> freeSources = new List<AudioSource>();
		foreach(AudioSource source in sources)
		{
			if(!source.isPlaying)
			{
				freeSources.Add(source);
			}
		}
		int playingCount = sources.Count - freeSources.Count;
		if(playingCount >= max || freeSources.Count == 0)
		{
			return;
		}
		AudioSource toPlay = freeSources[Random.Range(0, freeSources.Count)];
		toPlay.volume = Random.Range(minVolume, maxVolume) / (1.0f + c * playingCount);
		toPlay.pitch = Random.Range(minPitch, maxPitch);
		toPlay.Play();
	}

	// Takes the next gameplay level's coefficient and adds its count
	public void updateLevel(float pC, int pMax)
	{
		c = pC;
		max += pMax;
	}
}
