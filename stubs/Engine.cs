// Stand-in for the rest of the Unity engine API that src/ calls: terrain, materials, textures,
// input, camera, physics, audio and logging. Nothing is drawn or heard: the object under the
// pointer is the one the example names, and a played sound is written out.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class Material : Object
    {
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        public Color color = new Color(1, 1, 1, 1);
        public void SetTexture(string property, Texture texture) => textures[property] = texture;
        public Texture mainTexture
        {
            get => textures.TryGetValue("_MainTex", out Texture t) ? t : null;
            set => textures["_MainTex"] = value;
        }
    }

    public class TerrainData : Object
    {
        public Vector3 size;
    }

    public class Terrain : Behaviour
    {
        public Material materialTemplate = new Material();
        public TerrainData terrainData = new TerrainData();
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Collider : Component { }

    public class BoxCollider : Collider
    {
        public Vector3 size, center;
    }

    /// <summary>Loads textures from the Resources folder beside the program, one file a name.</summary>
    public static class Resources
    {
        static readonly Dictionary<string, Texture2D> loaded = new Dictionary<string, Texture2D>();

        public static Object Load(string path)
        {
            if (loaded.TryGetValue(path, out Texture2D known)) return known;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", path + ".png");
            if (!File.Exists(file)) return null;
            return loaded[path] = new Texture2D { name = path };
        }

        public static T Load<T>(string path) where T : Object => Load(path) as T;
    }

    /// <summary>The mouse, as the example program plays it: buttons pressed or released this
    /// frame, axis values, and the object under the pointer.</summary>
    public static class Input
    {
        public static readonly bool[] pressed = new bool[3], released = new bool[3];
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static GameObject pointed;
        public static Vector3 mousePosition => Vector3.zero;
        public static bool GetMouseButtonDown(int button) => pressed[button];
        public static bool GetMouseButtonUp(int button) => released[button];
        public static float GetAxis(string axis) => axes.TryGetValue(axis, out float v) ? v : 0f;
    }

    public struct Ray { }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>Hits the collider of the object under the pointer, if it has one.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = new RaycastHit { collider = Input.pointed != null && Input.pointed.activeInHierarchy ? Input.pointed.GetComponent<Collider>() : null };
            return hit.collider != null;
        }
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                    if (go.GetComponent<Camera>() != null) return go.GetComponent<Camera>();
                return null;
            }
        }
        public Ray ScreenPointToRay(Vector3 position) => new Ray();
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound: " + clip?.name);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Screen
    {
        public static void SetResolution(int width, int height, bool fullscreen) { }
    }

    public static class Application
    {
        public static int targetFrameRate { get; set; }
    }

    public enum CursorLockMode { None, Locked, Confined }

    public static class Cursor
    {
        public static CursorLockMode lockState { get; set; }
        public static bool visible { get; set; } = true;
    }

    /// <summary>Named by a "using static" in src/; nothing of it is used.</summary>
    public class GraphicsBuffer { }
}

// Namespaces that src/ names in usings without using anything from them.
namespace UnityEngine.Experimental.Rendering { public enum GraphicsFormat { } }
namespace UnityEngine.SceneManagement { public static class SceneManager { } }
namespace UnityEngine.SocialPlatforms { public interface ILocalUser { } }
