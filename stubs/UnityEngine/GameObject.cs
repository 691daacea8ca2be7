// Stand-in for Unity's GameObject (not the engine): a named, tagged object of the scene holding components.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> componentes = new List<Component>();

        public string tag = "Untagged";

        public int layer;

        public bool activeSelf { get; private set; } = true;

        public Transform transform { get; }

        /// <summary>
        /// The new object joins the scene, unless the host makes it a prefab.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            componentes.Add(transform);
            Engine.escena.Add(this);
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T componente = new T();
            componente.gameObject = this;
            componentes.Add(componente);
            Engine.Despertar();
            return componente;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component componente in componentes)
            {
                if (componente is T buscado)
                {
                    return buscado;
                }
            }
            return null;
        }

        /// <summary>
        /// The first active object of the scene with the tag, or null.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject objeto in Engine.escena)
            {
                if (objeto.tag == tag && objeto.activeInHierarchy)
                {
                    return objeto;
                }
            }
            return null;
        }
    }
}
