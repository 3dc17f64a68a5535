// Stand-in for the Unity engine's player loop, time, scene loading, prefs and resources
// (UnityEngine). Engine is not Unity's API: the host and the tests drive it a frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameSeconds = 0.02f;
        /// <summary>The build settings: scene names by build index.</summary>
        public static string[] Levels = new string[0];
        /// <summary>The host's scene builder, called with the build index of the scene to make.</summary>
        public static Action<int> Build;
        /// <summary>Called with each log line as it comes.</summary>
        public static Action<string> Printed;
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static readonly List<string> Logged = new List<string>();
        /// <summary>What the last frame drew, a line a GUI call.</summary>
        public static List<string> Drawn = new List<string>();
        public static int frameCount;
        public static bool quit;
        internal static List<string> screen = new List<string>();
        internal static double now, sinceLoad;
        internal static readonly List<Call> invokes = new List<Call>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static AsyncOperation loading;
        static int? pending;

        internal class Call
        {
            public MonoBehaviour owner;
            public string method;
            public double due;
        }

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public double until;
            public int frame;
        }

        public static void Log(string line)
        {
            Logged.Add(line);
            if (Printed != null)
                Printed(line);
        }

        /// <summary>Back to a new start: no scene, no prefs, no input, time at 0.</summary>
        public static void Reset()
        {
            Objects.Clear();
            Logged.Clear();
            Drawn = new List<string>();
            invokes.Clear();
            routines.Clear();
            loading = null;
            pending = null;
            quit = false;
            frameCount = 0;
            now = sinceLoad = 0;
            Time.timeScale = 1;
            Input.Reset();
            PlayerPrefs.DeleteAll();
        }

        /// <summary>Ends the scene and has the host build the one at this build index.</summary>
        public static void Load(int index)
        {
            Objects.Clear();
            invokes.Clear();
            routines.Clear();
            loading = null;
            pending = null;
            sinceLoad = 0;
            Application.loadedLevel = index;
            Application.loadedLevelName = Levels[index];
            Log("loaded level " + index + " \"" + Levels[index] + "\"");
            Build(index);
        }

        internal static void Request(int index)
        {
            if (index < 0 || index >= Levels.Length)
                Log("error: level " + index + " is not in the build settings");
            else
                pending = index;
        }

        /// <summary>
        /// One frame: time, Start where due, Update, due invokes and coroutine steps, LateUpdate,
        /// OnGUI (the screen made anew), then a pending level load.
        /// </summary>
        public static void Frame()
        {
            frameCount++;
            now += Time.deltaTime;
            sinceLoad += Time.deltaTime;
            foreach (MonoBehaviour mb in Behaviours())
                if (!mb.started)
                {
                    mb.started = true;
                    Send(mb, "Start");
                }
            foreach (MonoBehaviour mb in Behaviours())
                Send(mb, "Update");
            foreach (Call call in invokes.ToArray())
                if (call.due <= now + 1e-9 && invokes.Remove(call))
                    Send(call.owner, call.method);
            foreach (Routine r in routines.ToArray())
                if (r.frame < frameCount && r.until <= now + 1e-9 && routines.Contains(r))
                    Step(r);
            foreach (MonoBehaviour mb in Behaviours())
                Send(mb, "LateUpdate");
            screen = new List<string>();
            GUI.clickUsed = false;
            foreach (MonoBehaviour mb in Behaviours())
                Send(mb, "OnGUI");
            Drawn = screen;
            Input.EndFrame();
            if (loading != null)
            {
                loading.progress = Math.Min(1, loading.progress + 0.25f);
                if (loading.isDone)
                    pending = loading.level;
            }
            if (pending != null)
                Load(pending.Value);
        }

        static List<MonoBehaviour> Behaviours()
        {
            return Objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().Where(mb => mb.enabled).ToList();
        }

        /// <summary>
        /// Calls the method of that name, public or not, when the target has one; an exception is
        /// logged and the frame goes on, as in Unity.
        /// </summary>
        internal static void Send(object target, string method, object arg = null)
        {
            MethodInfo m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(x => x.Name == method);
            if (m == null)
                return;
            try
            {
                m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Log("exception: " + e.InnerException);
            }
        }

        internal static void Step(Routine r)
        {
            r.frame = frameCount;
            try
            {
                if (!r.steps.MoveNext())
                {
                    routines.Remove(r);
                    return;
                }
            }
            catch (Exception e)
            {
                routines.Remove(r);
                Log("exception: " + e);
                return;
            }
            WaitForSeconds wait = r.steps.Current as WaitForSeconds;
            r.until = wait == null ? 0 : now + wait.seconds;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;

        public static float deltaTime { get { return Engine.FrameSeconds * timeScale; } }
        public static float time { get { return (float)Engine.now; } }
        public static float timeSinceLevelLoad { get { return (float)Engine.sinceLoad; } }
    }

    public class AsyncOperation
    {
        internal int level;
        public float progress;

        public bool isDone { get { return progress >= 1; } }
    }

    public static class Application
    {
        public static int loadedLevel;
        public static string loadedLevelName;

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(int index)
        {
            Engine.Request(index);
        }

        public static void LoadLevel(string name)
        {
            int index = Array.IndexOf(Engine.Levels, name);
            if (index < 0)
                Engine.Log("error: level \"" + name + "\" is not in the build settings");
            else
                Engine.Request(index);
        }

        /// <summary>Progress climbs a quarter a frame; at 1 the level loads.</summary>
        public static AsyncOperation LoadLevelAsync(int index)
        {
            Engine.loading = new AsyncOperation { level = index };
            return Engine.loading;
        }

        public static void Quit()
        {
            Engine.quit = true;
            Engine.Log("quit");
        }

        public static void OpenURL(string url)
        {
            Engine.Log("open URL " + url);
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            return values.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void Save()
        {
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Resources
    {
        /// <summary>
        /// The placeholder under Resources/ beside the running program, by its extension a
        /// Texture2D, AudioClip or Font named after the path; null where there is none.
        /// </summary>
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            Object found = File.Exists(file + ".png") ? new Texture2D()
                : File.Exists(file + ".wav") ? new AudioClip()
                : File.Exists(file + ".ttf") ? (Object)new Font() : null;
            if (found)
                found.name = path;
            return found;
        }
    }
}
