// Stands in for the Unity engine's immediate-mode GUI and its renderer: nothing is drawn; the last
// frame's draws are recorded, each with its rectangle on the screen and its text.
using System.Collections.Generic;

namespace UnityEngine
{
	public record GUIDraw(string kind, Rect position, string text);

	public static class GUI
	{
		public static readonly List<GUIDraw> drawn = new List<GUIDraw>();
		static readonly Stack<Rect> groups = new Stack<Rect>();

		public static void BeginGroup(Rect position)
		{
			groups.Push(OnScreen(position));
		}

		public static void EndGroup()
		{
			groups.Pop();
		}

		public static void Box(Rect position, string text)
		{
			drawn.Add(new GUIDraw("Box", OnScreen(position), text));
		}

		public static void Label(Rect position, string text)
		{
			drawn.Add(new GUIDraw("Label", OnScreen(position), text));
		}

		static Rect OnScreen(Rect position)
		{
			Rect group = groups.Count > 0 ? groups.Peek() : default;
			return position with { x = group.x + position.x, y = group.y + position.y };
		}
	}
}
