// Stand-in for the Unity engine's UI text and scene loading.
namespace UnityEngine.UI { public class Text : Component { public string text; } }
namespace UnityEngine.SceneManagement
{
    public record struct Scene(int buildIndex);
    public static class SceneManager
    {
        static int active;
        public static Scene GetActiveScene() => new(active);
        public static void LoadScene(int buildIndex) => active = buildIndex;
    }
}
