// Stand-in for the Unity engine: Resources, the editor's asset database and WWW, over the assets
// folder (Application.dataPath). An .asset file here is this stand-in's own plain text: the class
// name on the first line, then the object's public fields as JSON.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Threading.Tasks;

namespace UnityEngine
{
    internal static class AssetFiles
    {
        // One object per file, as the engine keeps one loaded instance of an asset.
        internal static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        static readonly JsonSerializerOptions options = new JsonSerializerOptions
        {
            IncludeFields = true,
            WriteIndented = true,
            Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
            Converters = { new JsonStringEnumConverter() },
            TypeInfoResolver = new DefaultJsonTypeInfoResolver
            {
                // The engine's own members (name, hideFlags) are not serialized fields of a script.
                Modifiers = { info =>
                {
                    foreach (var p in info.Properties.ToList())
                        if ((p.AttributeProvider as System.Reflection.MemberInfo)?.DeclaringType == typeof(Object))
                            info.Properties.Remove(p);
                } }
            }
        };

        internal static string FullPath(string assetPath)
        {
            const string prefix = "Assets/";
            string rel = assetPath.StartsWith(prefix, StringComparison.Ordinal) ? assetPath.Substring(prefix.Length) : assetPath;
            return Path.GetFullPath(Path.Combine(Application.dataPath, rel));
        }

        internal static Object Load(string file)
        {
            if (loaded.TryGetValue(file, out var obj) && obj)
                return obj;
            if (!File.Exists(file))
                return null;
            if (file.EndsWith(".png", StringComparison.OrdinalIgnoreCase))
            {
                var tex = new Texture2D(0, 0);
                tex.LoadImage(File.ReadAllBytes(file));
                obj = tex;
            }
            else
            {
                string[] parts = File.ReadAllText(file).Split('\n', 2);
                Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(parts[0].Trim())).FirstOrDefault(t => t != null);
                obj = (Object)JsonSerializer.Deserialize(parts.Length > 1 ? parts[1] : "{}", type, options);
            }
            obj.name = Path.GetFileNameWithoutExtension(file);
            loaded[file] = obj;
            return obj;
        }

        internal static Object Copy(Object obj)
        {
            return (Object)JsonSerializer.Deserialize(JsonSerializer.Serialize(obj, obj.GetType(), options), obj.GetType(), options);
        }

        internal static void Write(string file, Object obj)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, obj.GetType().FullName + "\n" + JsonSerializer.Serialize(obj, obj.GetType(), options) + "\n");
        }
    }

    public static class Resources
    {
        /// Loads <assets>/Resources/path.png or path.asset.
        public static Object Load(string path)
        {
            foreach (var ext in new[] { ".asset", ".png" })
            {
                var obj = AssetFiles.Load(AssetFiles.FullPath("Resources/" + path + ext));
                if (obj != null)
                    return obj;
            }
            return null;
        }
    }

    /// Fetches an http(s) or file URL in the background; a coroutine may yield it until isDone.
    public class WWW
    {
        static readonly HttpClient client = new HttpClient();
        readonly Task task;

        public string url { get; private set; }
        public byte[] bytes { get; private set; }
        public string error { get; private set; }
        public bool isDone { get { return task.IsCompleted; } }

        public WWW(string url)
        {
            this.url = url;
            task = Task.Run(async () =>
            {
                try
                {
                    if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                        bytes = File.ReadAllBytes(new Uri(url).LocalPath);
                    else
                    {
                        var response = await client.GetAsync(url);
                        bytes = await response.Content.ReadAsByteArrayAsync();
                        if (!response.IsSuccessStatusCode)
                            error = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
                catch (Exception e)
                {
                    error = e.Message;
                }
            });
        }

        public Texture2D texture
        {
            get
            {
                var tex = new Texture2D(0, 0);
                tex.LoadImage(bytes);
                return tex;
            }
        }
    }
}

namespace UnityEditor
{
    using UnityEngine;

    /// The editor's asset database over the same files; "Assets/" is the assets folder.
    public static class AssetDatabase
    {
        // Only what went through the database is saved by it.
        static readonly HashSet<string> tracked = new HashSet<string>();

        public static Object LoadAssetAtPath(string assetPath, System.Type type)
        {
            string file = AssetFiles.FullPath(assetPath);
            var obj = AssetFiles.Load(file);
            if (obj != null)
                tracked.Add(file);
            return type.IsInstanceOfType(obj) ? obj : null;
        }

        public static void CreateAsset(Object asset, string path)
        {
            string file = AssetFiles.FullPath(path);
            asset.name = System.IO.Path.GetFileNameWithoutExtension(file);
            AssetFiles.loaded[file] = asset;
            AssetFiles.Write(file, asset);
            tracked.Add(file);
        }

        /// Writes every asset that has been loaded or created through the database.
        public static void SaveAssets()
        {
            foreach (var file in tracked)
                if (AssetFiles.loaded.TryGetValue(file, out var obj) && obj is ScriptableObject && obj)
                    AssetFiles.Write(file, obj);
        }
    }
}
