// replacement for the cross-platform input: on a desktop it reads the engine's Input
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		public static bool GetButtonDown (string name)
		{
			return Input.GetButtonDown (name);
		}

		public static float GetAxis (string name)
		{
			return Input.GetAxis (name);
		}
	}
}
