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
        internal float m_length;
        public float length { get { return m_length; } }
        /// <summary>
        /// Fixed values here and on the next two lines, whatever the clip; Unity reports the clip's
        /// own sample count, channel count and frequency.
        /// </summary>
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
        [field: SerializeField] public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        [field: SerializeField] public TextureWrapMode wrapMode { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D() { }
        public Texture2D(int width, int height) { m_Width = width; m_Height = height; }

        /// <summary>
        /// Does nothing here; in Unity, Apply uploads changed pixels to the graphics card.
        /// </summary>
        public void Apply() { }
    }

    public sealed class Shader : Object
    {
        static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();

        public static Shader Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            // Any non-empty name yields a shader, made and cached on first use; Unity returns null
            // when no shader of that name is found.
            if (!s_shaders.TryGetValue(name, out Shader s)) s_shaders[name] = s = new Shader { name = name };
            return s;
        }
        public bool isSupported { get { return true; } }
        /// <summary>
        /// Always 2000 here; Unity gives the queue the shader declares.
        /// </summary>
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

        /// <summary>
        /// True only for properties set on this material; Unity answers from the shader's declared
        /// properties, so a fresh material with a shader reports them too.
        /// </summary>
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
