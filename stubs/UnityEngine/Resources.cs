// Stand-in for UnityEngine.Resources: loads assets from the files under EngineHost.ResourcesRoot.
//
// Resources rules: a path is given without extension, '/'-separated, relative to the Resources folder, matched
// without regard to case. The file's extension decides what it loads as:
//   .prefab                               -> GameObject prefab: a view file (see ViewLoader.cs), built once as an
//                                            inactive template outside the scene; every load returns that object
//   .txt .xml .json .bytes .csv .html .fnt -> TextAsset (text = UTF-8 without BOM, bytes = the file; ToString() = text)
//   .wav .mp3 .ogg                        -> AudioClip placeholder (name; length: a PCM .wav's duration, else 0)
//   .png .jpg .jpeg                       -> Texture2D placeholder (name, size 0)
// Load(path, type)/Load<T> only returns an asset of that type (a component type asks for that component on the
// prefab's root); with several files of one name the first kind above wins. Unknown paths give null.
// Each asset is loaded once and cached until EngineHost.Reset.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly string[] Prefab = { ".prefab" }, Text = { ".txt", ".xml", ".json", ".bytes", ".csv", ".html", ".fnt" },
            Audio = { ".wav", ".mp3", ".ogg" }, Image = { ".png", ".jpg", ".jpeg" };
        static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (string.IsNullOrEmpty(path)) return null;
            Type type = systemTypeInstance ?? typeof(Object);
            bool component = typeof(Component).IsAssignableFrom(type);
            foreach (string[] kind in new[] { Prefab, Text, Audio, Image })
            {
                if (!component && !type.IsAssignableFrom(KindType(kind)) && !KindType(kind).IsAssignableFrom(type)) continue;
                if (component && kind != Prefab) continue;
                Object asset = LoadKind(path, kind);
                if (asset == null) continue;
                if (component) return ((GameObject)asset).GetComponent(type);
                if (type.IsInstanceOfType(asset)) return asset;
            }
            return null;
        }

        public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
        public static ResourceRequest LoadAsync(string path, Type type)
        {
            return (ResourceRequest)AsyncOperation.Pending(new ResourceRequest { m_asset = Load(path, type) });
        }

        public static AsyncOperation UnloadUnusedAssets() { return AsyncOperation.Pending(new AsyncOperation()); }
        public static void UnloadAsset(Object assetToUnload)
        {
            foreach (var kv in s_cache.Where(kv => kv.Value == assetToUnload).ToList()) s_cache.Remove(kv.Key);
        }
        internal static void ClearCache() { s_cache.Clear(); }

        static Type KindType(string[] kind)
        {
            return kind == Prefab ? typeof(GameObject) : kind == Text ? typeof(TextAsset) : kind == Audio ? typeof(AudioClip) : typeof(Texture2D);
        }

        static Object LoadKind(string path, string[] kind)
        {
            string key = kind[0] + ":" + path;
            if (s_cache.TryGetValue(key, out Object cached) && cached) return cached;
            string file = FindFile(path, kind);
            if (file == null) return null;
            string name = Path.GetFileNameWithoutExtension(file);
            Object asset;
            if (kind == Prefab) asset = ViewLoader.Load(file);
            else if (kind == Text) asset = new TextAsset(File.ReadAllBytes(file));
            else if (kind == Audio) asset = new AudioClip { m_length = WavLength(File.ReadAllBytes(file)) };
            else asset = new Texture2D();
            if (asset != null) { asset.name = name; s_cache[key] = asset; }
            return asset;
        }

        // Seconds of a RIFF/WAVE file: its data chunk's size over the format's bytes a second; 0 for anything else.
        static float WavLength(byte[] b)
        {
            if (b.Length < 44 || System.Text.Encoding.ASCII.GetString(b, 8, 4) != "WAVE") return 0f;
            int byteRate = BitConverter.ToInt32(b, 28);
            for (int i = 12; i + 8 <= b.Length && byteRate > 0; i += 8 + BitConverter.ToInt32(b, i + 4))
                if (System.Text.Encoding.ASCII.GetString(b, i, 4) == "data") return BitConverter.ToInt32(b, i + 4) / (float)byteRate;
            return 0f;
        }

        // Finds Resources/<path>.<ext> for one of the extensions, ignoring case in every part of the path.
        static string FindFile(string path, string[] extensions)
        {
            string dir = EngineHost.ResourcesRoot;
            string[] parts = path.Replace('\\', '/').Trim('/').Split('/');
            for (int i = 0; i < parts.Length - 1; i++)
            {
                dir = Entry(dir, parts[i], true);
                if (dir == null) return null;
            }
            foreach (string ext in extensions)
            {
                string f = Entry(dir, parts[parts.Length - 1] + ext, false);
                if (f != null) return f;
            }
            return null;
        }

        static string Entry(string dir, string name, bool directory)
        {
            string exact = Path.Combine(dir, name);
            if (directory ? Directory.Exists(exact) : File.Exists(exact)) return exact;
            if (!Directory.Exists(dir)) return null;
            IEnumerable<string> entries = directory ? Directory.EnumerateDirectories(dir) : Directory.EnumerateFiles(dir);
            return entries.FirstOrDefault(e => string.Equals(Path.GetFileName(e), name, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>An operation that completes at the start of the frame after it was asked for.</summary>
    public class AsyncOperation : YieldInstruction
    {
        internal int m_readyFrame;
        internal string m_level;
        internal bool m_additive;
        bool m_done;

        public bool isDone { get { return m_done; } }
        public float progress { get { return m_done ? 1f : 0f; } }
        public int priority { get; set; }
        public bool allowSceneActivation { get; set; } = true;

        internal static AsyncOperation Pending(AsyncOperation op)
        {
            op.m_readyFrame = Time.frameCount + 1;
            EngineHost.s_pending.Add(op);
            return op;
        }

        internal void Complete()
        {
            if (m_done) return;
            m_done = true;
            EngineHost.s_pending.Remove(this);
            if (m_level != null) Application.FinishLevelLoad(m_level, m_additive);
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object m_asset;
        public Object asset { get { return m_asset; } }
    }
}
