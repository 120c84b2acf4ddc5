/*
 * Keeps four water sprite animations replaying at random intervals. Start schedules four methods
 * to run after one second. Each method restarts its animation only if it is not already playing,
 * then calls itself again after a random delay between minTime and maxTime. waterAnimations must
 * hold at least four entries.
 */
using UnityEngine;

public class pWaterAnimationController : MonoBehaviour 
{
	public UISpriteAnimation[] waterAnimations;
	/// <summary>
	/// Delay bounds in seconds. Invoke looks the methods up by their string names, so renaming one
	/// stops its loop.
	/// </summary>
	float minTime = 1, maxTime = 3;
	// Use this for initialization
	void Start () 
	{
		Invoke("playWater_0_Animation",1);
		Invoke("playWater_1_Animation",1);
		Invoke("playWater_2_Animation",1);
		Invoke("playWater_3_Animation",1);
	}
	
	void playWater_0_Animation()
	{
		if(!waterAnimations[0].isPlaying)
		{
			waterAnimations[0].ResetToBeginning();
		}
		float time =  UnityEngine.Random.Range(minTime, maxTime);
		Invoke("playWater_0_Animation",time);
	}
	void playWater_1_Animation()
	{
		if(!waterAnimations[1].isPlaying)
		{
			waterAnimations[1].ResetToBeginning();
		}
		float time =  UnityEngine.Random.Range(minTime, maxTime);
		Invoke("playWater_1_Animation",time);
	}
	void playWater_2_Animation()
	{
		if(!waterAnimations[2].isPlaying)
		{
			waterAnimations[2].ResetToBeginning();
		}
		float time =  UnityEngine.Random.Range(minTime, maxTime);
		Invoke("playWater_2_Animation",time);
	}
	void playWater_3_Animation()
	{
		if(!waterAnimations[3].isPlaying)
		{
			waterAnimations[3].ResetToBeginning();
		}
		float time =  UnityEngine.Random.Range(minTime, maxTime);
		Invoke("playWater_3_Animation",time);
	}
}
