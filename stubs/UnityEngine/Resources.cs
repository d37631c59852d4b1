// Stand-in for UnityEngine.Resources: the game's art is not here, so a load gives a blank placeholder
// named after its path.
namespace UnityEngine {
    public static class Resources {
        public static T Load<T>(string path) where T : Object, new() {
            return new T { name = path };
        }
    }
}
