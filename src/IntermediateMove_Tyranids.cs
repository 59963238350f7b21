/*
 * Declares a component with no fields or methods, so it adds no behaviour.
 */
using UnityEngine;
using Pathfinding;

public class IntermediateMove_Tyranids : MonoBehaviour
{
}
