// A stand-in for the Unity engine: the pointer, the keys and the camera, fed by the host. Unity is
// not rebuilt.
namespace UnityEngine
{
	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	public static class Input
	{
		static bool mouseDown, mouseHeld;
		static KeyCode keyDown;

		public static Vector3 mousePosition { get; private set; }

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseDown;
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && mouseHeld;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return key != KeyCode.None && key == keyDown;
		}

		// The left button goes down at a point and stays held until Release.
		internal static void Press(Vector3 position)
		{
			mousePosition = position;
			mouseDown = mouseHeld = true;
		}

		internal static void PressKey(KeyCode key)
		{
			keyDown = key;
		}

		internal static void EndFrame()
		{
			mouseDown = false;
			keyDown = KeyCode.None;
		}

		internal static void Release()
		{
			EndFrame();
			mouseHeld = false;
		}
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get {
				GameObject go = GameObject.FindWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		// The screen lies on the world one unit a pixel, so a screen point is its world point.
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}
	}
}
