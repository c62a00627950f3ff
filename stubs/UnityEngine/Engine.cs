// Stand-in for the Unity engine: input, levels, drawing and time. Whoever plays the engine sets the input,
// the screen and the time, and reads the levels asked for and the textures drawn.
using System.Collections.Generic;

namespace UnityEngine {
	public enum KeyCode { E, S, Space, UpArrow, DownArrow }

	public static class Input {
		/// <summary>Keys held down, and keys pressed in this frame (held too).</summary>
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		/// <summary>Mouse buttons pressed in this frame.</summary>
		public static readonly HashSet<int> buttonsPressed = new HashSet<int>();
		public static Vector3 mousePosition { get; set; }

		public static bool GetKey (KeyCode key) { return held.Contains(key) || pressed.Contains(key); }
		public static bool GetKeyDown (KeyCode key) { return pressed.Contains(key); }
		public static float GetAxis (string axisName) { return axes.GetValueOrDefault(axisName); }
		public static bool GetMouseButtonDown (int button) { return buttonsPressed.Contains(button); }
	}

	public static class Application {
		public static int loadedLevel { get; set; }
		/// <summary>Each level asked for, in order; no scene is loaded.</summary>
		public static readonly List<int> levelsAsked = new List<int>();

		public static void LoadLevel (int index) { levelsAsked.Add(index); }
	}

	public static class Graphics {
		/// <summary>Each texture drawn, in order, with its rect.</summary>
		public static readonly List<(Rect rect, Texture2D texture)> drawn = new List<(Rect, Texture2D)>();

		public static void DrawTexture (Rect screenRect, Texture2D texture) { drawn.Add((screenRect, texture)); }
	}

	public static class GUI {
		public static Color color { get; set; } = new Color(1, 1, 1, 1);

		public static void DrawTexture (Rect position, Texture2D image) { Graphics.DrawTexture(position, image); }
	}

	public enum EventType { repaint, layout }

	public class Event {
		public static Event current { get; set; } = new Event();
		public EventType type;
	}

	public static class Screen {
		public static int width { get; set; } = 1024;
		public static int height { get; set; } = 768;
	}

	public static class Time {
		public static float deltaTime { get; set; } = 0.02f;
	}
}
