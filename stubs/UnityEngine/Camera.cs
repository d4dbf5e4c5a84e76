// Stand-in for UnityEngine.Camera: keeps its settings and maps between world, viewport and screen points; renders nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

    public class Camera : Behaviour
    {
        internal static readonly List<Camera> s_cameras = new List<Camera>();

        [SerializeField] bool m_Orthographic;
        [SerializeField] float m_OrthographicSize = 5f;
        [SerializeField] float m_FieldOfView = 60f;
        [SerializeField] float m_NearClipPlane = 0.3f;
        [SerializeField] float m_FarClipPlane = 1000f;
        [SerializeField] float m_Depth;
        [SerializeField] int m_CullingMask = -1;
        [SerializeField] int m_EventMask = -1;
        [SerializeField] CameraClearFlags m_ClearFlags = CameraClearFlags.Skybox;
        [SerializeField] Color m_BackgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);
        [SerializeField] Rect m_Rect = new Rect(0f, 0f, 1f, 1f);

        public Camera() { s_cameras.Add(this); }

        public static Camera main
        {
            get
            {
                foreach (Camera c in allCameras) if (c.CompareTag("MainCamera")) return c;
                return null;
            }
        }
        public static Camera current { get { return null; } }
        public static Camera[] allCameras
        {
            get
            {
                s_cameras.RemoveAll(c => c.m_destroyed);
                List<Camera> live = s_cameras.FindAll(c => c.m_gameObject != null && c.enabled && c.m_gameObject.IsLive);
                live.Sort((a, b) => a.m_Depth.CompareTo(b.m_Depth));
                return live.ToArray();
            }
        }
        public static int allCamerasCount { get { return allCameras.Length; } }

        public bool orthographic { get { return m_Orthographic; } set { m_Orthographic = value; } }
        public float orthographicSize { get { return m_OrthographicSize; } set { m_OrthographicSize = value; } }
        public float fieldOfView { get { return m_FieldOfView; } set { m_FieldOfView = value; } }
        public float nearClipPlane { get { return m_NearClipPlane; } set { m_NearClipPlane = value; } }
        public float farClipPlane { get { return m_FarClipPlane; } set { m_FarClipPlane = value; } }
        public float depth { get { return m_Depth; } set { m_Depth = value; } }
        public int cullingMask { get { return m_CullingMask; } set { m_CullingMask = value; } }
        public int eventMask { get { return m_EventMask; } set { m_EventMask = value; } }
        public CameraClearFlags clearFlags { get { return m_ClearFlags; } set { m_ClearFlags = value; } }
        public Color backgroundColor { get { return m_BackgroundColor; } set { m_BackgroundColor = value; } }
        public Rect rect { get { return m_Rect; } set { m_Rect = value; } }
        public Rect pixelRect
        {
            get { return new Rect(m_Rect.x * Screen.width, m_Rect.y * Screen.height, m_Rect.width * Screen.width, m_Rect.height * Screen.height); }
            set { m_Rect = new Rect(value.x / Screen.width, value.y / Screen.height, value.width / Screen.width, value.height / Screen.height); }
        }
        public int pixelWidth { get { return (int)pixelRect.width; } }
        public int pixelHeight { get { return (int)pixelRect.height; } }
        public float aspect { get { Rect p = pixelRect; return p.height > 0f ? p.width / p.height : 1f; } }

        public void CopyFrom(Camera other)
        {
            m_Orthographic = other.m_Orthographic; m_OrthographicSize = other.m_OrthographicSize; m_FieldOfView = other.m_FieldOfView;
            m_NearClipPlane = other.m_NearClipPlane; m_FarClipPlane = other.m_FarClipPlane; m_Depth = other.m_Depth;
            m_CullingMask = other.m_CullingMask; m_EventMask = other.m_EventMask; m_ClearFlags = other.m_ClearFlags;
            m_BackgroundColor = other.m_BackgroundColor; m_Rect = other.m_Rect;
            transform.position = other.transform.position;
            transform.rotation = other.transform.rotation;
        }
        /// <summary>
        /// Does nothing here; Unity renders the camera's view immediately.
        /// </summary>
        public void Render() { }

        // Camera space: the camera's position and rotation (its scale does not count), looking along +z.
        Vector3 ToCamera(Vector3 world) { return Quaternion.Inverse(transform.rotation) * (world - transform.position); }
        Vector3 FromCamera(Vector3 local) { return transform.position + transform.rotation * local; }
        // Half the view's height at distance z.
        float HalfHeight(float z) { return m_Orthographic ? m_OrthographicSize : z * (float)Math.Tan(m_FieldOfView * 0.5f * Mathf.Deg2Rad); }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 c = ToCamera(position);
            float h = HalfHeight(c.z);
            if (h == 0f) return new Vector3(0.5f, 0.5f, c.z);
            return new Vector3((c.x / (h * aspect) + 1f) * 0.5f, (c.y / h + 1f) * 0.5f, c.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float h = HalfHeight(position.z);
            return FromCamera(new Vector3((position.x * 2f - 1f) * h * aspect, (position.y * 2f - 1f) * h, position.z));
        }
        public Vector3 ViewportToScreenPoint(Vector3 position)
        {
            Rect p = pixelRect;
            return new Vector3(p.x + position.x * p.width, p.y + position.y * p.height, position.z);
        }
        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            Rect p = pixelRect;
            return new Vector3(p.width != 0f ? (position.x - p.x) / p.width : 0f, p.height != 0f ? (position.y - p.y) / p.height : 0f, position.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 position) { return ViewportToScreenPoint(WorldToViewportPoint(position)); }
        public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }
        public Ray ViewportPointToRay(Vector3 position)
        {
            if (m_Orthographic) return new Ray(ViewportToWorldPoint(new Vector3(position.x, position.y, m_NearClipPlane)), transform.forward);
            // The perspective ray starts at the camera's position; Unity's starts on the near clip
            // plane, along the same line.
            return new Ray(transform.position, ViewportToWorldPoint(new Vector3(position.x, position.y, 1f)) - transform.position);
        }
        public Ray ScreenPointToRay(Vector3 position) { return ViewportPointToRay(ScreenToViewportPoint(position)); }
    }
}
