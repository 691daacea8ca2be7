// Stand-in for Unity's UnityEngine.Object (not the engine): names, copies of prefabs into the scene, deferred destroy and look-ups.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity, == is not overridden here, so a destroyed object never compares equal to null.
    /// </summary>
    public class Object
    {
        public virtual string name { get; set; }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        /// <summary>
        /// Copies the original's object with its children and components into the scene, points
        /// references inside the copy at the copy's parts, names it "(Clone)" and runs its Awake.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject origen = original as GameObject ?? ((Component)(Object)original).gameObject;
            return Instantiate(original, origen.transform.localPosition, origen.transform.rotation);
        }

        /// <summary>
        /// The same, with the copy placed and turned before its Awake runs.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject origen = original as GameObject ?? ((Component)(Object)original).gameObject;
            Dictionary<Object, Object> copias = new Dictionary<Object, Object>();
            GameObject copia = Copiar(origen, null, copias);
            copia.transform.position = position;
            copia.transform.rotation = rotation;
            foreach (Object parte in copias.Values)
            {
                if (parte is Component componente && !(parte is Transform))
                {
                    Reapuntar(componente, copias);
                }
            }
            copia.name = origen.name + "(Clone)";
            Engine.Despertar();
            return (T)copias[original];
        }

        static GameObject Copiar(GameObject origen, Transform padre, Dictionary<Object, Object> copias)
        {
            GameObject copia = new GameObject(origen.name);
            copia.tag = origen.tag;
            copia.layer = origen.layer;
            copia.SetActive(origen.activeSelf);
            copia.transform.SetParent(padre, false);
            copia.transform.localPosition = origen.transform.localPosition;
            copia.transform.rotation = origen.transform.rotation;
            copias[origen] = copia;
            copias[origen.transform] = copia.transform;
            foreach (Component componente in origen.componentes)
            {
                if (componente is Transform)
                {
                    continue;
                }
                Component nuevo = (Component)componente.MemberwiseClone();
                nuevo.gameObject = copia;
                if (nuevo is Behaviour comportamiento)
                {
                    comportamiento.despierto = false;
                    comportamiento.iniciado = false;
                }
                copia.componentes.Add(nuevo);
                copias[componente] = nuevo;
            }
            foreach (Transform hijo in origen.transform.hijos)
            {
                Copiar(hijo.gameObject, copia.transform, copias);
            }
            return copia;
        }

        static void Reapuntar(Component componente, Dictionary<Object, Object> copias)
        {
            for (System.Type tipo = componente.GetType(); tipo != typeof(Component); tipo = tipo.BaseType)
            {
                foreach (FieldInfo campo in tipo.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (campo.GetValue(componente) is Object valor && copias.TryGetValue(valor, out Object copia))
                    {
                        campo.SetValue(componente, copia);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the object and its children from the scene at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            // This stub accepts only GameObjects: a component makes the cast throw, whereas Unity
            // removes it alone. Engine's removal also sends no OnDestroy, which Unity would.
            Engine.destruir.Add((GameObject)obj);
        }

        public static T FindObjectOfType<T>() where T : Component
        {
            foreach (GameObject objeto in Engine.escena)
            {
                T componente = objeto.GetComponent<T>();
                if (componente != null && objeto.activeInHierarchy)
                {
                    return componente;
                }
            }
            return null;
        }
    }
}
