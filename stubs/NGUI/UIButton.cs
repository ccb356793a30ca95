// Stands in for NGUI's UIButton: on a click it runs its onClick EventDelegate list, unless it
// is disabled (its collider off).
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
	/// <summary>The button whose handlers are running.</summary>
	public static UIButton current;

	public List<EventDelegate> onClick = new List<EventDelegate>();

	public bool isEnabled
	{
		get
		{
			if (!enabled) return false;
			Collider c = GetComponent<Collider>();
			return c == null || c.enabled;
		}
		set
		{
			Collider c = GetComponent<Collider>();
			if (c != null) c.enabled = value;
			else enabled = value;
		}
	}

	void OnClick()
	{
		if (current != null || !isEnabled)
			return;
		current = this;
		try { EventDelegate.Execute(onClick); }
		finally { current = null; }
	}
}
