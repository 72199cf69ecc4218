// Stand-in for Unity's engine (UnityEngine): Transform (hierarchy, position, rotation; no scale) and RectTransform.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps local position and rotation with a parent link and a child list, and computes world
    /// values by walking up through the parents. Rotations are normalized through Fix, and
    /// SetParent reports to Engine whether the object's live state has changed.
    /// </summary>
    public class Transform : Component
    {
        internal Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 _localPosition;
        internal Quaternion _localRotation = Quaternion.identity;

        // An all-zero quaternion (a default field) counts as identity; any other is kept at unit length, as in Unity.
        internal static Quaternion Fix(Quaternion q)
        {
            float n = (float)System.Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            return n == 0f ? Quaternion.identity : new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
        }

        public Vector3 localPosition
        {
            get { return _localPosition; }
            set { _localPosition = value; }
        }

        public Quaternion localRotation
        {
            get { return _localRotation; }
            set { _localRotation = Fix(value); }
        }

        public Vector3 position
        {
            get { return _parent == null ? _localPosition : _parent.position + _parent.rotation * _localPosition; }
            set { _localPosition = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * (value - _parent.position); }
        }

        public Quaternion rotation
        {
            get { return _parent == null ? _localRotation : _parent.rotation * _localRotation; }
            set { _localRotation = Fix(_parent == null ? value : Quaternion.Inverse(_parent.rotation) * Fix(value)); }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public Vector3 localEulerAngles
        {
            get { return _localRotation.eulerAngles; }
            set { _localRotation = Quaternion.Euler(value); }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
        }

        public Transform parent
        {
            get { return _parent; }
            set { SetParent(value, true); }
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t._parent != null) t = t._parent;
                return t;
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform p)
        {
            SetParent(p, true);
        }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (ReferenceEquals(p, _parent)) return;
            Vector3 pos = position;
            Quaternion rot = rotation;
            bool was = Engine.IsLive(gameObject);
            if (_parent != null) _parent.children.Remove(this);
            _parent = p;
            if (p != null) p.children.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
            }
            Engine.LiveChanged(gameObject, was);
        }

        public void Translate(Vector3 translation)
        {
            Translate(translation, Space.Self);
        }

        public void Translate(Vector3 translation, Space relativeTo)
        {
            position += relativeTo == Space.World ? translation : rotation * translation;
        }

        public void Rotate(Vector3 eulers)
        {
            Rotate(eulers, Space.Self);
        }

        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            if (relativeTo == Space.Self) localRotation = _localRotation * Quaternion.Euler(eulers);
            else rotation = Quaternion.Euler(eulers) * rotation;
        }

        // Puts another Transform (a RectTransform) in this one's place on its object and in the hierarchy.
        internal void ReplaceWith(Transform t)
        {
            GameObject go = gameObject;
            t.gameObject = go;
            t._localPosition = _localPosition;
            t._localRotation = _localRotation;
            t._parent = _parent;
            if (_parent != null) _parent.children[_parent.children.IndexOf(this)] = t;
            foreach (Transform child in children)
            {
                child._parent = t;
                t.children.Add(child);
            }
            children.Clear();
            go.components[go.components.IndexOf(this)] = t;
            go._transform = t;
            destroyed = true;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;

        // Pivot in the middle: the rect is centred on the transform.
        public Rect rect
        {
            get { return new Rect(-sizeDelta.x / 2f, -sizeDelta.y / 2f, sizeDelta.x, sizeDelta.y); }
        }
    }
}
