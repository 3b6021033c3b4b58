// Stand-in for the maker's SDK (Talmenix.Uno, Talmenix.Product, Talmenix.BabyModule): lazy access, app
// start with its initializers, a welcome scene that is only logged, the audio device (logs each path it
// plays) and the back-key base class.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Talmenix.Uno
{
    public static class LazyEasyAccess<T> where T : new()
    {
        static T _ins;
        public static T Ins => _ins == null ? _ins = new T() : _ins;
    }

    public static class AudioMaster
    {
        // The SDK's pool of audio sources.
        public static object Pool = new object();

        public static void Play(string path, float volume = 1f, bool loop = false)
        {
            Debug.Log("AudioMaster plays " + path + (loop ? " (loop)" : "") + " at volume " + volume);
        }
    }
}

namespace Talmenix.Product
{
    public interface IAppInitializer
    {
        void Initialize();
    }

    public class BBProductWelcomeSceneOptions
    {
    }

    public class BBProductAppControl
    {
        public bool welcomeSceneShown;

        // The app starts: every IAppInitializer class of the app runs once.
        public BBProductAppControl()
        {
            string sdk = typeof(IAppInitializer).Assembly.GetName().Name;
            var initializers = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => a.GetReferencedAssemblies().Any(r => r.Name == sdk)).SelectMany(a => a.GetTypes())
                .Where(t => typeof(IAppInitializer).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract);
            foreach (Type t in initializers) ((IAppInitializer)Activator.CreateInstance(t)).Initialize();
        }

        public void StartWelcomeScene(BBProductWelcomeSceneOptions options)
        {
            welcomeSceneShown = true;
            Debug.Log("Welcome scene shown");
        }

        public void EndWelcomeScene()
        {
            welcomeSceneShown = false;
            Debug.Log("Welcome scene closed");
        }
    }
}

namespace Talmenix.BabyModule
{
    public abstract class BabyEscapeInternationalBase : MonoBehaviour
    {
        void Update()
        {
            if (Input.GetKeyDown(KeyCode.Escape)) OnEscape(SceneManager.GetActiveScene().name);
        }

        protected abstract void OnEscape(string sceneName);
    }
}
