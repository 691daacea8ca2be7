// Stand-in for Unity's 2D physics (not the engine): gravity, landing on boxes that are never turned, contact and trigger messages, and rays.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Physics2D
    {
        const float gravedad = 9.81f;
        const float margen = 0.001f;

        /// <summary>
        /// What each body touched or was inside at the last step.
        /// </summary>
        internal static readonly Dictionary<Rigidbody2D, HashSet<Collider2D>> contactos = new Dictionary<Rigidbody2D, HashSet<Collider2D>>();

        /// <summary>
        /// The first collider on a layer of the mask that the ray reaches, found as where the ray
        /// enters the box.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            RaycastHit2D golpe = default;
            float menor = float.MaxValue;
            // Only enabled box colliders count, and the hit carries nothing but the collider, with
            // no point, normal, distance or fraction, unlike Unity's RaycastHit2D.
            foreach (BoxCollider2D caja in Cajas().Where(c => ((1 << c.gameObject.layer) & layerMask) != 0))
            {
                // The distance is counted in lengths of direction, not in world units along a
                // normalized direction as Unity counts it, so it matches Unity only for unit
                // directions; a direction of length 2 reaches twice as far.
                float entrada = 0, salida = distance;
                bool alcanza = Cruza(origin.x, direction.x, caja.Izquierda, caja.Derecha, ref entrada, ref salida)
                    && Cruza(origin.y, direction.y, caja.Abajo, caja.Arriba, ref entrada, ref salida);
                if (alcanza && entrada < menor)
                {
                    menor = entrada;
                    golpe = new RaycastHit2D(caja);
                }
            }
            return golpe;
        }

        static bool Cruza(float origen, float direccion, float minimo, float maximo, ref float entrada, ref float salida)
        {
            if (System.Math.Abs(direccion) < 1e-9f)
            {
                return origen >= minimo && origen <= maximo;
            }
            float t1 = (minimo - origen) / direccion, t2 = (maximo - origen) / direccion;
            entrada = System.Math.Max(entrada, System.Math.Min(t1, t2));
            salida = System.Math.Min(salida, System.Math.Max(t1, t2));
            return entrada <= salida;
        }

        static List<BoxCollider2D> Cajas()
        {
            return Engine.escena.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<BoxCollider2D>()).Where(c => c != null && c.enabled).ToList();
        }

        /// <summary>
        /// One step: each body falls, or lands on top of a solid box (stopped, its angle settled to
        /// the nearest side), then gets the messages of what it touches and enters.
        /// </summary>
        internal static void Simular(float dt)
        {
            List<BoxCollider2D> cajas = Cajas();
            foreach (Rigidbody2D cuerpo in Engine.escena.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody2D>()).Where(c => c != null).ToList())
            {
                BoxCollider2D caja = cuerpo.GetComponent<BoxCollider2D>();
                List<BoxCollider2D> suelos = cajas.Where(c => !c.isTrigger && c != caja).ToList();
                Transform t = cuerpo.transform;
                if (cuerpo.velocity.y <= 0 && suelos.Any(s => Apoya(caja, s)))
                {
                    // A resting body loses its horizontal velocity too, so unlike Unity it cannot
                    // slide or keep a sideways-only impulse while it stands on a box.
                    cuerpo.velocity = Vector2.zero;
                    cuerpo.angularVelocity = 0;
                }
                else
                {
                    float antes = caja.Abajo;
                    cuerpo.velocity = cuerpo.velocity + new Vector2(0, -gravedad * dt);
                    t.position = t.position + (Vector3)(cuerpo.velocity * dt);
                    t.rotation = Quaternion.Euler(0, 0, t.eulerAngles.z + cuerpo.angularVelocity * dt);
                    BoxCollider2D suelo = suelos.Where(s => EnX(caja, s) && antes >= s.Arriba - margen && caja.Abajo <= s.Arriba).OrderByDescending(s => s.Arriba).FirstOrDefault();
                    if (suelo != null)
                    {
                        t.position = new Vector3(t.position.x, suelo.Arriba + caja.size.y / 2, t.position.z);
                        cuerpo.velocity = Vector2.zero;
                        cuerpo.angularVelocity = 0;
                        // Unity never squares a body's angle on landing; this stub rounds it to
                        // the nearest multiple of 90, so 100 becomes 90 and 140 becomes 180.
                        t.rotation = Quaternion.Euler(0, 0, (float)System.Math.Round(t.eulerAngles.z / 90) * 90);
                    }
                }
                HashSet<Collider2D> ahora = new HashSet<Collider2D>(suelos.Where(s => Apoya(caja, s)));
                ahora.UnionWith(cajas.Where(c => c.isTrigger && c != caja && EnX(caja, c) && caja.Abajo < c.Arriba && caja.Arriba > c.Abajo));
                contactos.TryGetValue(cuerpo, out HashSet<Collider2D> previos);
                contactos[cuerpo] = ahora;
                // Unlike Unity, no OnCollisionEnter2D is ever sent here, and triggers get only
                // OnTriggerEnter2D, never Stay or Exit.
                foreach (Collider2D otro in ahora)
                {
                    if (!otro.isTrigger)
                    {
                        Engine.Enviar(cuerpo.gameObject, "OnCollisionStay2D", new Collision2D(otro.gameObject));
                        Engine.Enviar(otro.gameObject, "OnCollisionStay2D", new Collision2D(cuerpo.gameObject));
                    }
                    else if (previos == null || !previos.Contains(otro))
                    {
                        Engine.Enviar(cuerpo.gameObject, "OnTriggerEnter2D", otro);
                        Engine.Enviar(otro.gameObject, "OnTriggerEnter2D", caja);
                    }
                }
                foreach (Collider2D otro in previos ?? ahora)
                {
                    if (!otro.isTrigger && !ahora.Contains(otro))
                    {
                        Engine.Enviar(cuerpo.gameObject, "OnCollisionExit2D", new Collision2D(otro.gameObject));
                        Engine.Enviar(otro.gameObject, "OnCollisionExit2D", new Collision2D(cuerpo.gameObject));
                    }
                }
            }
        }

        static bool EnX(BoxCollider2D a, BoxCollider2D b)
        {
            return a.Izquierda < b.Derecha && a.Derecha > b.Izquierda;
        }

        static bool Apoya(BoxCollider2D caja, BoxCollider2D suelo)
        {
            return EnX(caja, suelo) && System.Math.Abs(caja.Abajo - suelo.Arriba) < margen;
        }
    }
}
