// Stand-in for the rest of the Unity engine (UnityEngine) that the game names: platform and screen
// facts, cameras, assets, particle settings and the delegate types the ToLua factories wrap.
using System;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception
    }

    public class Application
    {
        public delegate void LowMemoryCallback();
        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        /// <summary>
        /// This host is a desktop, never a phone.
        /// </summary>
        public static bool isMobilePlatform
        {
            get { return false; }
        }
    }

    public class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;

        /// <summary>
        /// The fullscreen argument is ignored, and width and height change at once, while Unity
        /// carries out a resolution change only after the current frame ends.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public class Camera : Behaviour
    {
        public delegate void CameraCallback(Camera cam);

        public float fieldOfView { get; set; } = 60f;
        /// <summary>
        /// Read from Screen once, when the camera is made, e.g. 1920/1080 ≈ 1.78, and not updated
        /// by later SetResolution calls; Unity's camera derives aspect from the current screen
        /// until a value is assigned.
        /// </summary>
        public float aspect { get; set; } = (float)Screen.width / Screen.height;
    }

    public class Canvas : Behaviour
    {
        public delegate void WillRenderCanvases();
    }

    public class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);
        public delegate void PCMSetPositionCallback(int position);
    }

    public class RectOffset
    {
    }

    public class Texture2D : Object
    {
        public int width { get; }
        public int height { get; }

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public sealed class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }

        /// <summary>
        /// In pixels from the rect's corner.
        /// </summary>
        public Vector2 pivot { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect, pivot = new Vector2(rect.width * pivot.x, rect.height * pivot.y) };
        }
    }

    public class TextAsset : Object
    {
        public string text { get; }

        public TextAsset(string text)
        {
            this.text = text;
        }

        public byte[] bytes
        {
            get { return Encoding.UTF8.GetBytes(text); }
        }
    }

    public class Resources
    {
        /// <summary>
        /// Text assets are read from Resources/path.txt under the working folder; null when absent.
        /// </summary>
        public static Object Load(string path)
        {
            string file = Path.Combine("Resources", path + ".txt");
            return File.Exists(file) ? new TextAsset(File.ReadAllText(file)) : null;
        }
    }

    public class ParticleSystem : Component
    {
        MinMaxCurve rotation;

        public MainModule main
        {
            get { return new MainModule(this); }
        }

        public struct MainModule
        {
            readonly ParticleSystem system;

            internal MainModule(ParticleSystem system)
            {
                this.system = system;
            }

            /// <summary>
            /// In radians; written through to the particle system.
            /// </summary>
            public MinMaxCurve startRotation
            {
                get { return system.rotation; }
                set { system.rotation = value; }
            }
        }

        public struct MinMaxCurve
        {
            public float constant;

            public static implicit operator MinMaxCurve(float constant)
            {
                return new MinMaxCurve { constant = constant };
            }
        }
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public abstract class PropertyAttribute : Attribute
    {
    }
}
