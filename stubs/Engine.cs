// A plain stand-in of Unity's engine services and components (time, screen, input, files, JSON,
// 2D bodies, sprites, sound, particles, scenes, UI), written from the game's call sites. It is not
// Unity: nothing is drawn or heard, and bodies do not move by themselves.
using System;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale = 1;
    }

    public enum ScreenOrientation { AutoRotation }

    public static class Screen
    {
        public static ScreenOrientation orientation;
        public static bool autorotateToLandscapeLeft, autorotateToLandscapeRight, autorotateToPortrait, autorotateToPortraitUpsideDown;
        /// <summary>
        /// Always 1080 here, while Unity gives the current screen or window height in pixels.
        /// </summary>
        public static int height => 1080;
    }

    /// <summary>The host sets the data folders.</summary>
    public static class Application
    {
        public static string persistentDataPath, dataPath;
    }

    public static class Input
    {
        internal static bool down, up;
        public static Vector3 mousePosition { get; internal set; }
        /// <summary>
        /// The button number is ignored, so a host press counts for every button; Unity tracks each
        /// button apart.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => down;
        public static bool GetMouseButtonUp(int button) => up;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
        /// <summary>
        /// Draws nothing here; Unity draws the line in the editor's Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end) { }
    }

    public static class JsonUtility
    {
        /// <summary>
        /// Writes public fields and public properties, while Unity's JsonUtility writes public and
        /// [SerializeField] fields but no properties.
        /// </summary>
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);

        public static T FromJson<T>(string json)
        {
            try
            {
                return JsonSerializer.Deserialize<T>(json, options);
            }
            catch (JsonException e)
            {
                throw new ArgumentException(e.Message, e);
            }
        }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    public static class Physics2D
    {
        /// <summary>The nearest collider on a layer in the mask whose circle (radius half the x scale) the segment meets.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            var d = direction.normalized;
            var hit = new RaycastHit2D();
            float nearest = float.MaxValue;
            foreach (var o in Host.Objects)
            {
                var c = o.GetComponent<Collider2D>();
                if (c == null || (layerMask & 1 << o.layer) == 0)
                    continue;
                float r = 0.5f * Math.Abs(o.transform.localScale.x);
                var m = origin - (Vector2)o.transform.position;
                float b = m.x * d.x + m.y * d.y, outside = m.x * m.x + m.y * m.y - r * r, disc = b * b - outside;
                if (outside > 0 && (b > 0 || disc < 0))
                    continue;
                float t = outside > 0 ? -b - MathF.Sqrt(disc) : 0;
                if (t <= distance && t < nearest)
                {
                    nearest = t;
                    hit.collider = c;
                }
            }
            return hit;
        }
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }

    public enum RigidbodyType2D { Dynamic, Static }

    /// <summary>Keeps velocity; forces change it, but the host moves nothing.</summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1;
        public RigidbodyType2D bodyType;

        public void AddForce(Vector2 force)
        {
            if (bodyType == RigidbodyType2D.Dynamic)
                velocity += force * (Time.deltaTime / mass);
        }
    }

    public class Collider2D : Behaviour { }
    public class Sprite : Object { }
    public class AudioClip : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Camera : Behaviour
    {
        public Color backgroundColor = Color.black;
    }

    public class TextAsset : Object
    {
        public string text { get; }
        public TextAsset(string text) => this.text = text;
    }

    /// <summary>Keeps what is set; no sound is made.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    /// <summary>Particles live for lifetime seconds after emission ends: at once, or at Stop when it loops.</summary>
    public class ParticleSystem : Component
    {
        public bool loop;
        public float lifetime = 1;
        readonly float born = Time.time;
        float stopped = float.MaxValue;

        /// <summary>
        /// withChildren is ignored, while in Unity true also lets live child systems keep it alive.
        /// </summary>
        public bool IsAlive(bool withChildren) => Time.time < Math.Min(stopped, loop ? float.MaxValue : born) + lifetime;
        public void Stop(bool withChildren) => stopped = Math.Min(stopped, Time.time);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RequireComponent : Attribute
    {
        /// <summary>
        /// The type is dropped, whereas Unity adds that component whenever this class is added to
        /// an object.
        /// </summary>
        public RequireComponent(Type type) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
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
        public static Scene GetActiveScene() => new Scene { buildIndex = Host.activeScene };

        /// <summary>Loads at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex) => Host.pendingScene = sceneBuildIndex;
    }
}

namespace UnityEngine.UI
{
    public class Slider : Behaviour
    {
        float v;
        public float value { get => v; set => v = Math.Clamp(value, 0, 1); }
    }

    public class Toggle : Behaviour
    {
        public bool isOn, interactable = true;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Color color = Color.white;
    }

    public class CanvasScaler : Behaviour
    {
        public float scaleFactor = 1;
    }
}
