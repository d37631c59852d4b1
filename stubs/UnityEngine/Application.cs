// Stand-in for UnityEngine.Application: a scene load is done at the end of the frame.
namespace UnityEngine {
    public static class Application {
        public static string loadedLevelName = "";

        public static void LoadLevel(string name) {
            Player.pendingScene = name;
        }
    }
}
