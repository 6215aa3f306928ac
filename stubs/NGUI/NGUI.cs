// 代替 NGUI (stand-in for the NGUI widgets): EventDelegate, UIButton, UILabel, UITexture, UIInput, UIPanel,
// only what the project calls. Nothing is drawn: the host reads the labels and clicks the buttons.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[Serializable]
public class EventDelegate
{
	public MonoBehaviour target;

	public string methodName;

	public EventDelegate(MonoBehaviour target, string methodName)
	{
		this.target = target;
		this.methodName = methodName;
	}

	// the target's method by name, private ones too
	public void Execute()
	{
		target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
			.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
	}

	public static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate del in list.ToArray())
			del.Execute();
	}
}

public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();
}

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UITexture : MonoBehaviour
{
	public Texture mainTexture;
}

public class UIInput : MonoBehaviour
{
	public List<EventDelegate> onChange = new List<EventDelegate>();

	private string inputValue = "";

	// setting it executes onChange
	public string value
	{
		get => inputValue;
		// Runs onChange on every set, while NGUI skips a value that has not changed.
		set
		{
			inputValue = value;
			EventDelegate.Execute(onChange);
		}
	}
}

public class UIPanel : MonoBehaviour
{
	public Vector2 clipOffset;
}
