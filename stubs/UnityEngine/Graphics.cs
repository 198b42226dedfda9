/*
 * Stand-in for Unity's graphics and audio types (Texture2D, Sprite, Rect, Vector2, Color,
 * Renderer, Material, CanvasGroup, AudioSource, AudioClip): not Unity, only the members the app's
 * scripts call. Nothing is drawn or played on a machine without a device; the values are kept so
 * that the host can show them.
 */
namespace UnityEngine
{
    public struct Vector2
    {
        public static Vector2 zero => default;
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height)
        {
            this.x = x; this.y = y; this.width = width; this.height = height;
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1, 1);
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        /// <summary>A texture with the size a PNG's header gives; other data gets Unity's 8x8 stand-in image.</summary>
        internal static Texture2D FromImage(byte[] data, string name)
        {
            var png = data.Length >= 24 && data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G';
            return new Texture2D(png ? BigEndian(data, 16) : 8, png ? BigEndian(data, 20) : 8) { name = name };
        }

        static int BigEndian(byte[] d, int at) => d[at] << 24 | d[at + 1] << 16 | d[at + 2] << 8 | d[at + 3];
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) =>
            new Sprite { texture = texture, name = texture.name };
    }

    public class Material
    {
        public Texture mainTexture;
        public void SetTexture(int nameID, Texture value) { mainTexture = value; }
    }

    public class Renderer : Component
    {
        public Material material { get; } = new Material();
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1;
        public bool interactable = true;
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip, float volumeScale = 1.0f) { }
    }
}
