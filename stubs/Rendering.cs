// Stand-in for the game engine's (UnityEngine's) rendering and GUI, written from what the scripts
// in src/ call. Nothing is rendered: each frame records what it drew in Engine.drawn; textures and
// materials are blank placeholders.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public static class GUI
	{
		public static Color color;

		public static void DrawTexture(Rect position, Texture image)
		{
			Engine.drawn.Add("fade " + color.a.ToString("F2", CultureInfo.InvariantCulture));
		}
	}

	/// <summary>
	/// Layout is not computed; labels and buttons are recorded in the order drawn.
	/// </summary>
	public static class GUILayout
	{
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }
		public static void BeginHorizontal() { }
		public static void EndHorizontal() { }
		public static void FlexibleSpace() { }

		public static void Label(string text)
		{
			Engine.drawn.Add("gui label \"" + text + "\"");
		}

		// True once, in the frame after the user clicked a button with this text.
		public static bool Button(string text)
		{
			Engine.drawn.Add("gui button \"" + text + "\"");
			if (Engine.guiClick != text)
				return false;
			Engine.guiClick = null;
			return true;
		}
	}

	public static class GL
	{
		public const int LINES = 1;
		static readonly List<Vector3> vertices = new List<Vector3>();
		// A material pass set before Begin draws up to End; one set after Begin comes too late, and
		// with no pass nothing is drawn.
		internal static bool passSet;
		static bool drawing;

		public static void Begin(int mode)
		{
			drawing = passSet;
			vertices.Clear();
		}

		// Colours are not recorded.
		public static void Color(Color c) { }

		public static void Vertex3(float x, float y, float z)
		{
			vertices.Add(new Vector3(x, y, z));
		}

		public static void End()
		{
			passSet = false;
			if (!drawing)
				return;
			for (int i = 1; i < vertices.Count; i += 2)
				Engine.drawn.Add("line " + vertices[i - 1] + " " + vertices[i]);
		}
	}

	public class Texture : Object { }

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1, 1);

		public void SetColor(string propertyName, Color value)
		{
			if (propertyName == "_Color")
				color = value;
		}

		public bool SetPass(int pass)
		{
			GL.passSet = true;
			return true;
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public struct Ray { }

	/// <summary>
	/// A perspective camera with a 60° vertical field of view.
	/// </summary>
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject found in Engine.objects)
					if (found.GetComponent<Camera>())
						return found.GetComponent<Camera>();
				return null;
			}
		}

		// The screen point's z is the depth in front of the camera.
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float halfHeight = (float)Math.Tan(Math.PI / 6) * position.z;
			Vector3 local = new Vector3((position.x / Screen.width * 2 - 1) * halfHeight * Screen.width / Screen.height, (position.y / Screen.height * 2 - 1) * halfHeight, position.z);
			return transform.position + transform.rotation * local;
		}
	}
}
