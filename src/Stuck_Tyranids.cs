/*
 * Declares an empty MonoBehaviour; attached to an object, it does nothing.
 */
using UnityEngine;
using Pathfinding;

public class Stuck_Tyranids : MonoBehaviour
{
}
