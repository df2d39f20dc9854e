// Stand-in for Unity's scene manager (UnityEngine.SceneManagement). There are no scene files: the host
// builds each scene's objects when it hears sceneLoaded.
using System;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public class SceneManager
    {
        /// <summary>Set by the host, which builds the named scene.</summary>
        public static event Action<string> sceneLoaded;

        /// <summary>Destroys every object not kept by DontDestroyOnLoad, then lets the host build the scene.</summary>
        public static void LoadScene(string sceneName)
        {
            foreach (GameObject go in EngineLoop.Objects.Where(go => !go.kept))
                Object.Destroy(go);
            Console.WriteLine("scene: loading " + sceneName);
            sceneLoaded?.Invoke(sceneName);
        }
    }
}
