using UnityEngine;

/// <summary>
/// Clears the shared unit lists, then spawns Cernd at the drop point and the four others around it.
/// </summary>
public class SpawnMarines : MonoBehaviour {
    [SerializeField] GameObject adalon;
    [SerializeField] GameObject anarg;
    [SerializeField] GameObject cernd;
    [SerializeField] GameObject gesen;
    [SerializeField] GameObject tazok;

    [SerializeField] ListSO unitList;
    [SerializeField] ListSO unitsSelected;
    [SerializeField] ListSO withSanguinius;
    public Teleport_GE teleportGE;
    public InitMarines_GE initMarines;


    //called by GameMgrInitHandler
    public void SpawnMarinesCargoBay() {
        // These lists are shared assets, so entries from an earlier run would otherwise remain.
        unitList.gameObjectList.Clear();
        unitsSelected.gameObjectList.Clear();
        withSanguinius.gameObjectList.Clear();
        //center the dropship deployment position to the dropship deployment position
        Vector3 dropDeploy = gameObject.transform.position;

        //Cernd spawned at dropDeploy position
        GameObject marine1 = Instantiate(cernd, dropDeploy, Quaternion.identity);
        marine1.name = "Cernd";
        // Cernd is added first, so he is at index 0 of unitList.
        unitList.AddToList(marine1);                                  //adds to Marines == 0
        teleportGE.Raise(marine1);   //triggers Cernd teleport GE

        //Equal radial spawn from DropshipDeployment at 4 equal radian points, iterates 2nd-5th Marines
        float radius = 3f; // Adjust the radius as needed
        // Each i gets angle (i−1)·π/2 at radius 3, giving offsets (3,0), (0,3), (−3,0) and (0,−3)
        // for Adalon, Anarg, Tazok and Gesen.
        for (int i = 1; i <= 4; i++) { //iterate through the 4 quadrants
            float angle = (i - 1) * Mathf.PI / 2; // Equidistant angles in radians  0, Pi/2, Pi, 3Pi/2
            Vector3 offset = new Vector3(Mathf.Cos(angle), Mathf.Sin(angle), 0);

            // Calculate the position of the object at the current angle
            Vector3 spawnPoint = dropDeploy + offset * radius;
            GameObject NewMarine = null;

            switch (i) {
                case 1:  //Adalon
                    NewMarine = Instantiate(adalon, spawnPoint, Quaternion.identity);
                    NewMarine.name = "Adalon";
                    unitList.AddToList(NewMarine);
                    break;
                case 2:  //Anarg
                    NewMarine = Instantiate(anarg, spawnPoint, Quaternion.identity);
                    NewMarine.name = "Anarg";
                    unitList.AddToList(NewMarine);
                    break;
                case 3:  //Tazok
                    NewMarine = Instantiate(tazok, spawnPoint, Quaternion.identity);
                    NewMarine.name = "Tazok";
                    unitList.AddToList(NewMarine);
                    break;
                case 4:  //Gesen
                    NewMarine = Instantiate(gesen, spawnPoint, Quaternion.identity);
                    NewMarine.name = "Gesen";
                    unitList.AddToList(NewMarine);
                    break;
            }
            teleportGE.Raise(NewMarine);   //triggers marine teleport GE
        }

        // Raised only after all five exist, so handlers see a full unitList.
        initMarines.Raise();    //forces SpawnMarineProfiles to wait until marines are instantiated

    }

}
