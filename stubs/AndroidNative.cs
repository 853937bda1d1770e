// Stand-in for the Android Native plug-in: SA_Singleton, AndroidGoogleAnalytics and the G+ button
// (AN_PlusButton). Each prints a line where the device would show or send something.
using System;
using UnityEngine;

public class SA_Singleton<T> where T : new()
{
	private static T instance;

	public static T Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new T();
			}
			return instance;
		}
	}
}

public class AndroidGoogleAnalytics : SA_Singleton<AndroidGoogleAnalytics>
{
	public void StartTracking()
	{
		Console.WriteLine("Analytics tracking started");
	}

	public void SendEvent(string category, string action, string label)
	{
		Console.WriteLine("Analytics event: " + category + ", " + action + ", " + label);
	}
}

public enum AN_PlusBtnSize
{
	SIZE_STANDARD
}

public enum AN_PlusBtnAnnotation
{
	ANNOTATION_NONE
}

public class AN_PlusButton
{
	private int x;

	private int y;

	public event Action ButtonClicked;

	public AN_PlusButton(string url, AN_PlusBtnSize size, AN_PlusBtnAnnotation annotation)
	{
	}

	public void SetGravity(TextAnchor gravity)
	{
	}

	public void SetPosition(int x, int y)
	{
		this.x = x;
		this.y = y;
	}

	public void Show()
	{
		Console.WriteLine("G+ button shown at (" + this.x + ", " + this.y + ")");
	}

	public void Hide()
	{
		Console.WriteLine("G+ button hidden");
	}

	/// <summary>
	/// What the player's tap on the button does.
	/// </summary>
	public void Click()
	{
		Console.WriteLine("G+ button clicked");
		this.ButtonClicked();
	}
}
