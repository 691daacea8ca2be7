// Stand-in for the Unity engine's player loop (not the engine): the host's side, which registers and loads scenes, makes prefabs and runs fixed frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Seconds in one frame; each frame is one fixed step.
        /// </summary>
        public const float paso = 0.02f;

        /// <summary>
        /// Game time in seconds since the program started.
        /// </summary>
        internal static float time { get; private set; }

        internal static readonly List<GameObject> escena = new List<GameObject>();
        internal static readonly List<GameObject> destruir = new List<GameObject>();
        internal static string escenaPedida;

        static readonly Dictionary<string, Action> escenas = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> mensajes = new Dictionary<(Type, string), MethodInfo>();
        static bool construyendo;

        /// <summary>
        /// Registers how the scene of this name is built, for SceneManager.LoadScene.
        /// </summary>
        public static void RegisterScene(string nombre, Action construir)
        {
            escenas[nombre] = construir;
        }

        /// <summary>
        /// Takes the object and its children out of the scene: a prefab gets no Awake, Start or
        /// updates, and no look-up finds it.
        /// </summary>
        public static GameObject Prefab(GameObject objeto)
        {
            escena.Remove(objeto);
            foreach (Transform hijo in objeto.transform.hijos)
            {
                Prefab(hijo.gameObject);
            }
            return objeto;
        }

        /// <summary>
        /// One frame: Start where due, FixedUpdate, a physics step, Update, the destroys, then a
        /// scene load that was asked for.
        /// </summary>
        public static void RunFrame()
        {
            foreach (MonoBehaviour script in Activos())
            {
                if (!script.iniciado && script.enabled && script.gameObject.activeInHierarchy)
                {
                    script.iniciado = true;
                    Enviar(script, "Start");
                }
            }
            Enviar("FixedUpdate");
            Physics2D.Simular(paso);
            Enviar("Update");
            time += paso;
            foreach (GameObject objeto in destruir)
            {
                Quitar(objeto);
            }
            destruir.Clear();
            if (escenaPedida != null)
            {
                Load(escenaPedida);
            }
        }

        /// <summary>
        /// Loads the scene at once: the old one goes, its awake scripts getting OnDestroy, the new
        /// one is built and its Awakes run.
        /// </summary>
        public static void Load(string nombre)
        {
            escenaPedida = null;
            foreach (MonoBehaviour script in Scripts(escena).Where(s => s.despierto))
            {
                Enviar(script, "OnDestroy");
            }
            escena.Clear();
            destruir.Clear();
            Physics2D.contactos.Clear();
            construyendo = true;
            escenas[nombre]();
            construyendo = false;
            Despertar();
        }

        static void Quitar(GameObject objeto)
        {
            objeto.transform.SetParent(null, true);
            Prefab(objeto);
        }

        /// <summary>
        /// Runs Awake on the scripts that came into the scene, unless a scene is being built.
        /// </summary>
        internal static void Despertar()
        {
            if (construyendo)
            {
                return;
            }
            foreach (MonoBehaviour script in Scripts(escena).Where(s => !s.despierto))
            {
                script.despierto = true;
                Enviar(script, "Awake");
            }
        }

        static IEnumerable<MonoBehaviour> Scripts(IEnumerable<GameObject> objetos)
        {
            return objetos.SelectMany(o => o.componentes.OfType<MonoBehaviour>()).ToList();
        }

        static IEnumerable<MonoBehaviour> Activos()
        {
            return Scripts(escena.Where(o => o.activeInHierarchy));
        }

        static void Enviar(string mensaje)
        {
            foreach (MonoBehaviour script in Activos())
            {
                if (script.iniciado && script.enabled)
                {
                    Enviar(script, mensaje);
                }
            }
        }

        /// <summary>
        /// Sends a message to every script on the object.
        /// </summary>
        internal static void Enviar(GameObject objeto, string mensaje, object argumento)
        {
            foreach (MonoBehaviour script in Scripts(new[] { objeto }))
            {
                Enviar(script, mensaje, argumento);
            }
        }

        /// <summary>
        /// Calls the script's method of that name, if it has one; an exception is logged and the
        /// frame goes on, as in the engine.
        /// </summary>
        static void Enviar(MonoBehaviour script, string mensaje, params object[] argumentos)
        {
            Type tipo = script.GetType();
            if (!mensajes.TryGetValue((tipo, mensaje), out MethodInfo metodo))
            {
                metodo = tipo.GetMethod(mensaje, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                mensajes[(tipo, mensaje)] = metodo;
            }
            try
            {
                metodo?.Invoke(script, argumentos);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }
    }
}
