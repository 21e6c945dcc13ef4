// A stand-in for the Mad Level Manager add-on: it loads no scene, it keeps the level asked for.
namespace MadLevelManager {

	public static class MadLevel {
		public static string requestedLevel;
		public static void LoadLevelByName (string levelName) { requestedLevel = levelName; }
	}
}
