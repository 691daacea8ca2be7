/*
 * Makes the camera follow the player's x position smoothly during play, keeping y and z fixed from
 * offset at 0 and -10.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    Transform target;
    Vector3 offset = new Vector3(0.1f, 0, -10);
    float dapmTime = 0.3f;
    Vector3 velocity = Vector3.zero;

    void Awake()
    {
        Application.targetFrameRate = 60;
    }

    public void setTarget()
    {
        // Must be called after the player exists. Until then target stays null and Update does
        // nothing.
        target = GameObject.FindGameObjectWithTag("Player").transform;
    }

    public void ResetCameraFollow()
    {
        // Snaps the camera directly to the player's x without smoothing. It needs setTarget to
        // have run first.
        Vector3 posicion = new Vector3(target.position.x, offset.y,offset.z);
        transform.position = posicion;
    }

    // Update is called once per frame
    void Update()
    {
        if (target != null && GameManager.sharedInstance.currentGameState == GameState.ingame)
        {
            Vector3 viewpoint = GetComponent<Camera>().WorldToViewportPoint(target.position);
            Vector3 delta = target.position - GetComponent<Camera>().ViewportToWorldPoint(new Vector3(offset.x, offset.y, viewpoint.z));
            Vector3 destino = viewpoint + delta;

            destino = new Vector3(target.position.x, offset.y, offset.z);
            // velocity persists between frames as SmoothDamp's state. A dapmTime of 0.3 is roughly
            // how long the camera takes to close the gap.
            transform.position = Vector3.SmoothDamp(transform.position, destino, ref velocity, dapmTime);
        }
    }
}
