// Stands in for NGUI's UIInput: an editable text shown by its label. The label's text before
// anything is typed is only shown: the value starts empty. While selected it takes the typed
// characters (backspace deletes, enter submits); Submit runs the onSubmit EventDelegate list.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
	/// <summary>The input whose handlers are running.</summary>
	public static UIInput current;
	/// <summary>The input that takes the keyboard.</summary>
	static UIInput selection;

	public UILabel label;
	/// <summary>The most characters kept; 0 means no limit.</summary>
	public int characterLimit = 0;
	/// <summary>On mobiles: type into the label without showing the system's input field.</summary>
	public bool hideInput = false;
	public List<EventDelegate> onSubmit = new List<EventDelegate>();

	[SerializeField] string mValue;

	UILabel mLabel
	{
		get { if (label == null) label = GetComponentInChildren<UILabel>(); return label; }
	}

	public string value
	{
		get
		{
			return mValue ?? "";
		}
		set
		{
			string v = value ?? "";
			if (characterLimit > 0 && v.Length > characterLimit)
				v = v.Substring(0, characterLimit);
			if (v == mValue)
				return;
			mValue = v;
			if (mLabel != null) mLabel.text = v;
		}
	}

	public bool isSelected
	{
		get { return selection == this; }
		set
		{
			if (value) selection = this;
			else if (selection == this) selection = null;
		}
	}

	void Run(List<EventDelegate> list)
	{
		UIInput before = current;
		current = this;
		try { EventDelegate.Execute(list); }
		finally { current = before; }
	}

	public void Submit() { Run(onSubmit); }

	void OnPress(bool pressed) { if (pressed) isSelected = true; }

	void OnDisable() { isSelected = false; }

	void Update()
	{
		if (!isSelected)
			return;
		string typed = Input.inputString;
		if (string.IsNullOrEmpty(typed))
			return;
		string v = value;
		foreach (char c in typed)
		{
			if (c == '\b') { if (v.Length > 0) v = v.Substring(0, v.Length - 1); }
			else if (c == '\n' || c == '\r') { value = v; Submit(); v = value; }
			else v += c;
		}
		value = v;
	}
}
