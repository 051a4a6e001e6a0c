// Stand-in for Unity's engine (UnityEngine): Unity does not run here. Only what the scripts call;
// the player (Player.cs) sets the key pressed in each frame.
using System;

namespace UnityEngine
{
	public class MonoBehaviour { }

	public enum KeyCode { Space }

	public static class Input
	{
		public static string key = "";
		public static bool GetKeyDown(string name) => name == key;
		public static bool GetKeyDown(KeyCode code) => GetKeyDown(code.ToString().ToLower());
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		public static string dataPath = "Assets";
	}
}

namespace UnityEngine.UI
{
	public class Text { public string text = ""; }
}
