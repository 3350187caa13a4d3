namespace DebugUtility {
	/// <summary>
	/// The game's log, passed on to the engine's.
	/// </summary>
	public static class Debug {
		public static void Log(object message) {
			UnityEngine.Debug.Log(message);
		}
	}
}
