// Stand-in for Unity's scene loading: all but kept objects go, then the host builds the scene.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static System.Collections.Generic.Dictionary<string, System.Action> scenes = new();
    public static string activeScene;
    /// <summary>
    /// Builds at once; Unity finishes loading next frame.
    /// </summary>
    public static void LoadScene(string sceneName) { Engine.objects.RemoveAll(g => !g.keep); activeScene = sceneName; scenes[sceneName](); }
    public static AsyncOperation LoadSceneAsync(string sceneName) => Engine.loading = new() { scene = sceneName };
}
