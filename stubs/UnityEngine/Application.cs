// Stands in for Unity's Application and SceneManager: an opened address is printed, Quit tells the
// host to stop, and scenes are the builders that the host registers by build index.
using System;

namespace UnityEngine
{
    public static class Application
    {
        public static bool quitRequested;

        public static void OpenURL(string url)
        {
            Console.WriteLine("Open URL: " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("Application quit");
            quitRequested = true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        // The host's handle: what loading this build index builds
        public static void Register(int buildIndex, Action build)
        {
            Engine.scenes[buildIndex] = build;
        }

        // Removes this scene's objects at the end of the frame and builds the other
        public static void LoadScene(int buildIndex)
        {
            Console.WriteLine("Scene load: " + buildIndex);
            Engine.pendingScene = buildIndex;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { buildIndex = Engine.activeScene };
        }
    }
}
