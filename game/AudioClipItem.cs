/*
 * Serializable pair that links a name to an audio clip.
 */
using System;
using UnityEngine;

[Serializable]
public class AudioClipItem
{
	public string name;
	public AudioClip clip;
	public AudioClipItem()
	{
	}
}
