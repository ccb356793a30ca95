// Stands in for NGUI's NGUITools: helpers for activating, finding, destroying UI objects and
// playing UI sounds.
using UnityEngine;

public static class NGUITools
{
	static AudioSource mSource;

	public static void SetActive(GameObject go, bool state)
	{
		if (go != null)
			go.SetActive(state);
	}

	/// <summary>The nearest component of type T on the object or up its parents.</summary>
	public static T FindInParents<T>(Transform trans) where T : Component
	{
		for (Transform t = trans; t != null; t = t.parent)
		{
			T comp = t.GetComponent<T>();
			if (comp != null)
				return comp;
		}
		return null;
	}

	public static T FindInParents<T>(GameObject go) where T : Component
	{
		return go != null ? FindInParents<T>(go.transform) : null;
	}

	/// <summary>After a re-parenting: the widgets below re-apply their anchors in the new parent.</summary>
	public static void MarkParentAsChanged(GameObject go)
	{
		if (go == null)
			return;
		foreach (UIRect rect in go.GetComponentsInChildren<UIRect>())
			rect.ResetAnchors();
	}

	/// <summary>Detaches the object at once and destroys it.</summary>
	public static void Destroy(Object obj)
	{
		if (obj == null)
			return;
		if (obj is GameObject go)
			go.transform.parent = null;
		Object.Destroy(obj);
	}

	/// <summary>Plays the clip once on the UI's audio source (made on first use).</summary>
	public static AudioSource PlaySound(AudioClip clip, float volume = 1f)
	{
		if (clip == null || volume <= 0.01f)
			return null;
		if (mSource == null)
		{
			var go = new GameObject("NGUI sound");
			mSource = go.AddComponent<AudioSource>();
		}
		mSource.clip = clip;
		mSource.volume = volume;
		mSource.Play();
		return mSource;
	}
}
