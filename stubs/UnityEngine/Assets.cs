// Part of the stand-in for the Unity engine: art assets; the art is not here, so they are blank.
namespace UnityEngine
{
    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        // Reads the size from a PNG or JPEG file; the pixels are not kept, as nothing is drawn.
        public bool LoadImage(byte[] data)
        {
            if (data == null) return false;
            if (data.Length >= 24 && data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
            {
                width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
                height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
                return true;
            }
            if (data.Length < 4 || data[0] != 0xFF || data[1] != 0xD8) return false;
            for (int i = 2; i + 8 < data.Length && data[i] == 0xFF;)
            {
                byte marker = data[i + 1];
                if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                {
                    height = (data[i + 5] << 8) | data[i + 6];
                    width = (data[i + 7] << 8) | data[i + 8];
                    return true;
                }
                i += 2 + ((data[i + 2] << 8) | data[i + 3]);
            }
            return false;
        }
    }

    public class Shader : Object
    {
        public static Shader Find(string name)
        {
            // Unity returns null when no shader has that name; this stub always returns a new
            // shader carrying the name, so a null check after Find never fires.
            return new Shader { name = name };
        }
    }

    public class Material : Object
    {
        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Material(Material source)
        {
            shader = source.shader;
            mainTexture = source.mainTexture;
            color = source.color;
            properties = new System.Collections.Generic.Dictionary<string, object>(source.properties);
        }

        readonly System.Collections.Generic.Dictionary<string, object> properties = new System.Collections.Generic.Dictionary<string, object>();

        public Shader shader { get; set; }
        public Texture mainTexture { get; set; }
        /// <summary>
        /// Kept apart from the values set by SetColor, unlike Unity, where color reads and writes
        /// the shader's main colour property.
        /// </summary>
        public Color color { get; set; } = Color.white;

        public void SetFloat(string name, float value)
        {
            properties[name] = value;
        }

        public void SetColor(string name, Color value)
        {
            properties[name] = value;
        }
    }

    public sealed class Sprite : Object { }

    public class TextAsset : Object
    {
        public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
        public byte[] bytes { get; internal set; } = new byte[0];
    }

    public class Font : Object { }
}
