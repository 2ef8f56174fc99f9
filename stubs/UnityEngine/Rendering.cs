// Stand-in for the Unity engine: cameras, renderers, materials, shaders, textures, meshes and
// physics bodies. Nothing is drawn or simulated; every value is kept so the scripts' effects can be
// read back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    /// <summary>
    /// Scripts set fields on these types and tests read them back; beyond the stored values, only
    /// the camera projections, the mesh recalculations, Shader.Find, Texture2D.LoadImage and
    /// Rigidbody.AddForce compute anything.
    /// </summary>
    public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }
    public enum RigidbodyInterpolation { None, Interpolate, Extrapolate }
    public enum CollisionDetectionMode { Discrete, Continuous, ContinuousDynamic }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
        FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
    }

    public class Camera : Behaviour
    {
        public bool orthographic;
        public float orthographicSize = 5f;
        public float fieldOfView = 60f;

        /// The first enabled camera tagged MainCamera.
        public static Camera main
        {
            get
            {
                return GameObject.all.Where(g => g.activeInHierarchy && g.tag == "MainCamera")
                    .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
            }
        }

        float HalfHeight(float depth)
        {
            return orthographic ? orthographicSize : depth * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float half = HalfHeight(p.z), aspect = (float)Screen.width / Screen.height;
            var local = new Vector3((p.x / Screen.width * 2 - 1) * half * aspect, (p.y / Screen.height * 2 - 1) * half, p.z);
            return transform.position + transform.rotation * local;
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float half = HalfHeight(local.z), aspect = (float)Screen.width / Screen.height;
            return new Vector3((local.x / (half * aspect) + 1) * 0.5f * Screen.width, (local.y / half + 1) * 0.5f * Screen.height, local.z);
        }
    }

    public class Shader : Object
    {
        static Dictionary<string, Shader> found;

        /// Finds a shader by the name declared in a .shader file under the assets folder.
        public static Shader Find(string name)
        {
            // Unlike Unity, whose Shader.Find also returns built-in shaders such as Standard, this
            // stub knows only names declared in .shader files under Application.dataPath, and it
            // scans them once, on the first call.
            if (found == null)
            {
                found = new Dictionary<string, Shader>();
                foreach (var file in Directory.EnumerateFiles(Application.dataPath, "*.shader", SearchOption.AllDirectories))
                {
                    var m = Regex.Match(File.ReadAllText(file), "Shader\\s+\"([^\"]+)\"");
                    if (m.Success)
                        found[m.Groups[1].Value] = new Shader { name = m.Groups[1].Value };
                }
            }
            return name != null && found.TryGetValue(name, out var s) ? s : null;
        }
    }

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

        /// Takes the size from a PNG's header; the pixels are not decoded.
        public bool LoadImage(byte[] data)
        {
            // JPEG data gives false here, while Unity's LoadImage also loads JPEG.
            if (data == null || data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G')
                return false;
            width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
            height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
            return true;
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public Shader shader;
        public Vector2 mainTextureOffset;

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Material(Material source)
        {
            shader = source.shader;
            mainTextureOffset = source.mainTextureOffset;
            properties = new Dictionary<string, object>(source.properties);
            name = source.name;
        }

        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

        T Get<T>(string key)
        {
            return properties.TryGetValue(key, out var v) && v is T t ? t : default(T);
        }

        public void SetColor(string propertyName, Color value) { properties[propertyName] = value; }
        public Color GetColor(string propertyName) { return Get<Color>(propertyName); }
        public void SetTexture(string propertyName, Texture value) { properties[propertyName] = value; }
        public Texture GetTexture(string propertyName) { return Get<Texture>(propertyName); }
        public void SetFloat(string propertyName, float value) { properties[propertyName] = value; }
        public float GetFloat(string propertyName) { return Get<float>(propertyName); }
    }

    public class Renderer : Component
    {
        Material shared, own;

        public bool enabled = true;

        /// Gives this renderer its own copy of its material the first time it is read.
        public Material material
        {
            get
            {
                if (own == null)
                    own = shared != null ? new Material(shared) : new Material((Shader)null);
                return own;
            }
            set { shared = value; own = null; }
        }

        internal override void ResetClone()
        {
            own = null;
        }
    }

    public class MeshRenderer : Renderer { }

    public class Mesh : Object
    {
        /// <summary>
        /// Unity's mesh array properties return copies, so writing into mesh.vertices[i] there
        /// leaves the mesh unchanged; here the arrays are the mesh's own, and such writes take
        /// effect.
        /// </summary>
        public Vector3[] vertices = new Vector3[0];
        public Vector3[] normals = new Vector3[0];
        public Vector2[] uv = new Vector2[0];
        public int[] triangles = new int[0];
        public Color[] colors = new Color[0];
        public Bounds bounds;

        public void RecalculateNormals()
        {
            var n = new Vector3[vertices.Length];
            for (int i = 0; i + 2 < triangles.Length; i += 3)
            {
                Vector3 a = vertices[triangles[i]], b = vertices[triangles[i + 1]], c = vertices[triangles[i + 2]];
                Vector3 face = Vector3.Cross(b - a, c - a);
                n[triangles[i]] += face;
                n[triangles[i + 1]] += face;
                n[triangles[i + 2]] += face;
            }
            normals = n.Select(v => v.normalized).ToArray();
        }

        public void RecalculateBounds()
        {
            if (vertices.Length == 0)
            {
                bounds = new Bounds(Vector3.zero, Vector3.zero);
                return;
            }
            var b = new Bounds(vertices[0], Vector3.zero);
            foreach (var v in vertices)
                b.Encapsulate(v);
            bounds = b;
        }

        // Only reorders data for the GPU in Unity; nothing to do here.
        public void Optimize() { }
    }

    public class MeshFilter : Component
    {
        Mesh own;

        public Mesh mesh
        {
            get { return own ?? (own = new Mesh()); }
            set { own = value; }
        }
    }

    public class TextMesh : Component
    {
        public string text = string.Empty;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
    }

    public class Rigidbody : Component
    {
        bool sleeping;

        public float mass = 1f;
        public float drag;
        public float angularDrag = 0.05f;
        public bool useGravity = true;
        public bool isKinematic;
        public RigidbodyInterpolation interpolation;
        public CollisionDetectionMode collisionDetectionMode;
        public RigidbodyConstraints constraints;
        public Vector3 velocity;

        /// The velocity change a force makes in one physics step, by mode.
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            // Unity queues forces for the next physics step and ignores them on kinematic bodies;
            // this stub changes velocity at once, even when isKinematic is set, and ignores
            // constraints.
            switch (mode)
            {
                case ForceMode.Force: velocity += force * (Time.fixedDeltaTime / mass); break;
                case ForceMode.Acceleration: velocity += force * Time.fixedDeltaTime; break;
                case ForceMode.Impulse: velocity += force / mass; break;
                case ForceMode.VelocityChange: velocity += force; break;
            }
            sleeping = false;
        }

        public void Sleep() { sleeping = true; }
        public void WakeUp() { sleeping = false; }
        public bool IsSleeping() { return sleeping; }
    }
}
