// Stand-in for the Unity player: Unity does not run here. It makes the scene's two scripts and runs
// a frame for each line of standard input (see README.md).
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
	public static void Main()
	{
		MonoBehaviour[] scripts = Scene();
		Text shown = ((WordTestScr)scripts[1]).text;
		string last = shown.text;
		for (string line; (line = Console.ReadLine()) != null; )
		{
			Frame(scripts, line);
			if (shown.text != last)
				Console.WriteLine(last = shown.text);
		}
	}

	public static MonoBehaviour[] Scene()
	{
		return new MonoBehaviour[] { new StreamTest(), new WordTestScr { textBox1 = new Text(), textBox2 = new Text(), textBox3 = new Text(), text = new Text() } };
	}

	// One frame: `name=value` sets that field, as the Inspector does; `click` presses the button; else a key.
	public static void Frame(MonoBehaviour[] scripts, string line)
	{
		string[] pair = line.Split('=', 2);
		Input.key = pair.Length == 1 ? line : "";
		foreach (MonoBehaviour script in scripts)
		{
			try
			{
				FieldInfo field = pair.Length == 2 ? script.GetType().GetField(pair[0]) : null;
				if (field?.GetValue(script) is Text box)
					box.text = pair[1];
				else if (field != null)
					field.SetValue(script, pair[1]);
				if (line == "click" && script is WordTestScr button)
					button.button1_Click();
				script.GetType().GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, null);
			}
			catch (Exception e)
			{
				e = e.InnerException ?? e;
				Console.WriteLine(e.GetType().Name + ": " + e.Message);
			}
		}
	}
}
