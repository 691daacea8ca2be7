// Stand-in for Unity's Transform (not the engine): place, turn and parent of an object; children move with their parent.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> hijos = new List<Transform>();

        Transform padre;

        public Vector3 localPosition;

        public Quaternion rotation = Quaternion.identity;

        public Vector3 position
        {
            // Parent rotation and scale play no part here, unlike Unity: a child's world place is
            // just its parent's world place plus its local offset.
            get { return padre == null ? localPosition : padre.position + localPosition; }
            set { localPosition = padre == null ? value : value - padre.position; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
        }

        public Transform parent
        {
            get { return padre; }
            set { SetParent(value, true); }
        }

        public void SetParent(Transform p)
        {
            SetParent(p, true);
        }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 mundo = position;
            padre?.hijos.Remove(this);
            padre = p;
            padre?.hijos.Add(this);
            if (worldPositionStays)
            {
                position = mundo;
            }
        }
    }
}
