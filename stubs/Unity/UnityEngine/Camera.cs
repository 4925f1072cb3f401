// Stand-in for the Unity engine (UnityEngine.Camera): plain values, nothing is drawn. Screen and world points
// map one to one (screen centre at the camera's position).
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        static readonly List<Camera> cameras = new List<Camera>();

        public Camera()
        {
            lock (cameras)
                cameras.Add(this);
        }

        public static Camera[] allCameras
        {
            get
            {
                lock (cameras)
                {
                    cameras.RemoveAll(c => c.destroyed);
                    return cameras.FindAll(c => c.isActiveAndEnabled).ToArray();
                }
            }
        }

        public float fieldOfView { get; set; } = 60f;

        public float orthographicSize { get; set; } = 5f;

        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

        public CameraClearFlags clearFlags { get; set; }

        public RenderTexture targetTexture { get; set; }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(transform.position, ScreenToWorldPoint(new Vector3(position.x, position.y, 1f)) - transform.position);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return transform.position + new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 d = position - transform.position;
            return new Vector3(d.x + Screen.width / 2f, d.y + Screen.height / 2f, d.z);
        }

        /// <summary>
        /// Divides by the whole screen and ignores rect, while Unity measures the viewport within
        /// the camera's rect, so the two agree only for the default full rect.
        /// </summary>
        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
        }
    }
}
