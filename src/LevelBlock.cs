/*
 * Marks a level block's start and exit points as Transforms.
 */
using UnityEngine;

public class LevelBlock : MonoBehaviour
{

    public Transform startPoint;

    public Transform exitPoint;

}
