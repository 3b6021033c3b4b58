// Stand-in for Unity's runtime services (Time, Screen, Application, Debug, Input), plus Host: the part
// the engine's player plays, for the program that runs the game (one frame at a time) and its tests.
using System;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Screen
    {
        public static int width => 1024;
        public static int height => 768;
    }

    public static class Application
    {
        public static int loadedLevel => SceneManager.GetActiveScene().buildIndex;
    }

    // Every line goes to standard output as it is logged.
    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public enum KeyCode { None, Escape }

    // The host sets the finger (mouse button 0) and the key that goes down, then runs a frame.
    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool mouseHeld;
        public static KeyCode keyDown;
        static bool heldLastFrame;

        public static bool GetKeyDown(KeyCode key) => key == keyDown;
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseHeld && !heldLastFrame;
        public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
        public static bool GetMouseButtonUp(int button) => button == 0 && !mouseHeld && heldLastFrame;

        internal static void EndFrame()
        {
            heldLastFrame = mouseHeld;
            keyDown = KeyCode.None;
        }
    }

    public static class Host
    {
        // Advances Time, sends Start and Update, fires due invokes, resumes coroutines, advances tweens.
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            MonoBehaviour.RunFrame();
            DG.Tweening.Tweener.StepAll(deltaTime);
            Input.EndFrame();
        }

        // Destroys every object and forgets time, input, timers and tweens: a new, empty world.
        public static void Reset()
        {
            foreach (GameObject go in GameObject.world.Where(g => g.transform.parent == null).ToArray()) Object.Destroy(go);
            MonoBehaviour.Clear();
            DG.Tweening.Tweener.running.Clear();
            Time.time = 0;
            Input.mousePosition = Vector3.zero;
            Input.mouseHeld = false;
            Input.EndFrame();
            SceneManager.active = default;
        }

        // Like GameObject.Find, but finds inactive objects too.
        public static GameObject Find(string path) => GameObject.world.FirstOrDefault(g => g.transform.Matches(path.Split('/')));
    }
}
