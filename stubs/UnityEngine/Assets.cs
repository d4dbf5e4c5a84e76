// Stand-in for the engine's asset types (TextAsset, AudioClip, Texture, Material, Shader, Font, AssetBundle): data holders, nothing drawn or played.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        [SerializeField] byte[] m_bytes;

        public TextAsset() : this("") { }
        public TextAsset(string text) { m_bytes = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(byte[] bytes) { m_bytes = bytes; }

        public byte[] bytes { get { return (byte[])m_bytes.Clone(); } }
        public string text { get { return Text(m_bytes); } }
        public override string ToString() { return text; }

        // UTF-8 text without its byte-order mark, as the engine reads it.
        internal static string Text(byte[] b)
        {
            string s = Encoding.UTF8.GetString(b);
            return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
        }
    }

    public sealed class AudioClip : Object
    {
        public float length { get { return 0f; } }
        public int samples { get { return 0; } }
        public int channels { get { return 2; } }
        public int frequency { get { return 44100; } }
        public bool isReadyToPlay { get { return true; } }
    }

    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
    public enum TextureWrapMode { Repeat = 0, Clamp = 1 }

    public class Texture : Object
    {
        [SerializeField] internal int m_Width, m_Height;
        public virtual int width { get { return m_Width; } set { m_Width = value; } }
        public virtual int height { get { return m_Height; } set { m_Height = value; } }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; }
    }

    public class Texture2D : Texture
    {
        static Texture2D s_white, s_black;

        public Texture2D() { }
        public Texture2D(int width, int height) { m_Width = width; m_Height = height; }

        public static Texture2D whiteTexture { get { return s_white ??= new Texture2D(4, 4) { name = "white" }; } }
        public static Texture2D blackTexture { get { return s_black ??= new Texture2D(4, 4) { name = "black" }; } }

        /// <summary>Takes the size from a PNG or JPEG header; no pixels are kept.</summary>
        public bool LoadImage(byte[] data)
        {
            if (data == null || data.Length < 24) return false;
            if (data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
            {
                m_Width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
                m_Height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
                return true;
            }
            for (int i = 2; i + 8 < data.Length; )
            {
                if (data[i] != 0xFF) return false;
                byte marker = data[i + 1];
                int len = (data[i + 2] << 8) | data[i + 3];
                if (marker >= 0xC0 && marker <= 0xC3)
                {
                    m_Height = (data[i + 5] << 8) | data[i + 6];
                    m_Width = (data[i + 7] << 8) | data[i + 8];
                    return true;
                }
                i += 2 + len;
            }
            return false;
        }
        public void Apply() { }
    }

    public sealed class Shader : Object
    {
        static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();

        public static Shader Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (!s_shaders.TryGetValue(name, out Shader s)) s_shaders[name] = s = new Shader { name = name };
            return s;
        }
        public bool isSupported { get { return true; } }
        public int renderQueue { get { return 2000; } }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> m_props = new Dictionary<string, object>();
        [SerializeField] Shader m_Shader;
        int m_renderQueue = -1;

        public Material() { }
        public Material(Shader shader) { m_Shader = shader; }
        public Material(Material source)
        {
            m_Shader = source.m_Shader;
            m_renderQueue = source.m_renderQueue;
            foreach (var kv in source.m_props) m_props[kv.Key] = kv.Value;
            name = source.name;
        }

        public Shader shader { get { return m_Shader; } set { m_Shader = value; } }
        public int renderQueue { get { return m_renderQueue >= 0 ? m_renderQueue : m_Shader != null ? m_Shader.renderQueue : 2000; } set { m_renderQueue = value; } }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get { return (Vector2)GetVector("_MainTex_ST_Offset"); } set { SetVector("_MainTex_ST_Offset", value); } }
        public Vector2 mainTextureScale { get { return m_props.TryGetValue("_MainTex_ST_Scale", out object v) ? (Vector2)(Vector4)v : Vector2.one; } set { SetVector("_MainTex_ST_Scale", value); } }

        public bool HasProperty(string propertyName) { return m_props.ContainsKey(propertyName); }
        public void SetColor(string propertyName, Color color) { m_props[propertyName] = color; }
        public Color GetColor(string propertyName) { return m_props.TryGetValue(propertyName, out object v) && v is Color c ? c : Color.white; }
        public void SetFloat(string propertyName, float value) { m_props[propertyName] = value; }
        public float GetFloat(string propertyName) { return m_props.TryGetValue(propertyName, out object v) && v is float f ? f : 0f; }
        public void SetInt(string propertyName, int value) { SetFloat(propertyName, value); }
        public int GetInt(string propertyName) { return (int)GetFloat(propertyName); }
        public void SetVector(string propertyName, Vector4 vector) { m_props[propertyName] = vector; }
        public Vector4 GetVector(string propertyName) { return m_props.TryGetValue(propertyName, out object v) && v is Vector4 f ? f : Vector4.zero; }
        public void SetTexture(string propertyName, Texture texture) { m_props[propertyName] = texture; }
        public Texture GetTexture(string propertyName) { return m_props.TryGetValue(propertyName, out object v) ? v as Texture : null; }
        public void CopyPropertiesFromMaterial(Material mat) { foreach (var kv in mat.m_props) m_props[kv.Key] = kv.Value; }
    }

    public sealed class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
        public bool dynamic { get { return true; } }
    }

    /// <summary>Asset bundles cannot be read here: WWW.assetBundle is always null, so no instance exists.</summary>
    public sealed class AssetBundle : Object
    {
        AssetBundle() { }
        public Object mainAsset { get { return null; } }
        public Object Load(string name) { return null; }
        public Object Load(string name, Type type) { return null; }
        public Object[] LoadAll() { return new Object[0]; }
        public Object[] LoadAll(Type type) { return new Object[0]; }
        public void Unload(bool unloadAllLoadedObjects) { }
    }
}
