// Stand-in for Unity's engine (UnityEngine): Camera, a perspective projection over the whole screen.
using System;

namespace UnityEngine
{
    // Looks along its transform's +Z; screen origin bottom-left, pixel rect = the whole screen.
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f;

        // The first active, enabled camera tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (Camera c in Object.FindObjectsOfType<Camera>())
                {
                    if (c.enabled && c.gameObject.activeInHierarchy && c.gameObject.tag == "MainCamera")
                    {
                        return c;
                    }
                }
                return null;
            }
        }

        public int pixelWidth { get { return Screen.width; } }
        public int pixelHeight { get { return Screen.height; } }
        public float aspect { get { return (float)Screen.width / Screen.height; } }

        float TanHalfFov { get { return (float)Math.Tan(fieldOfView * Mathf.Deg2Rad * 0.5f); } }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float t = TanHalfFov;
            return new Vector3(0.5f + v.x / (v.z * t * aspect) * 0.5f, 0.5f + v.y / (v.z * t) * 0.5f, v.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            return new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z);
        }

        // z of the point is the distance along the camera's forward.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 v = ViewDirection(ScreenToViewportPoint(position)) * position.z;
            return transform.position + transform.rotation * v;
        }

        // Starts on the near plane, as Unity's does.
        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 d = ViewDirection(ScreenToViewportPoint(position));
            Quaternion r = transform.rotation;
            return new Ray(transform.position + r * (d * nearClipPlane), r * d);
        }

        // Camera-space vector through a viewport point, with z = 1.
        Vector3 ViewDirection(Vector3 viewport)
        {
            float t = TanHalfFov;
            return new Vector3((viewport.x * 2f - 1f) * t * aspect, (viewport.y * 2f - 1f) * t, 1f);
        }
    }
}
