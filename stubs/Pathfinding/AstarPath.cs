// Stand-in for the A* Pathfinding Project's AstarPath (global namespace, as in A* 4.x/5.x) and Pathfinding.NavGraph.
// There is no graph here: Scan does nothing.
using UnityEngine;

namespace Pathfinding
{
    public class NavGraph
    {
    }
}

public class AstarPath : MonoBehaviour
{
    public static AstarPath active;

    void Awake() => active = this;

    public void Scan(Pathfinding.NavGraph[] graphsToScan = null) { }
}
