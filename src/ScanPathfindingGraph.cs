using UnityEngine;

public class ScanPathfindingGraph : MonoBehaviour {

    //Rescan the pathfinding graphs.
    public void ScanGraphAtStartUp() {

        // Rescans all A* graphs; can be slow on large maps.
        AstarPath.active.Scan();
    }

}
