// Stand-in for Unity's SceneManager (not the engine): the scene asked for is built again at the end of the frame.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.escenaPedida = sceneName;
        }
    }
}
