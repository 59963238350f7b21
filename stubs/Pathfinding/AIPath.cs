// Stand-in for the A* Pathfinding Project's AIBase/AIPath (Pathfinding namespace). There is no level geometry here,
// so the path is a straight line: while enabled, Update moves the object toward destination at maxSpeed, without overshoot.
using UnityEngine;

namespace Pathfinding
{
    public class AIBase : MonoBehaviour
    {
        public float maxSpeed = 1;
    }

    public class AIPath : AIBase
    {
        bool hasDestination;
        Vector3 target;

        // Before any destination is set, it is the current position (A* uses infinity; here the object stays still).
        public Vector3 destination
        {
            get => hasDestination ? target : transform.position;
            set
            {
                target = value;
                hasDestination = true;
            }
        }

        // Movement is in the xy plane; z is kept.
        Vector2 ToGo => destination - transform.position;

        public Vector3 desiredVelocity => ToGo.normalized * maxSpeed;

        void Update()
        {
            Vector3 pos = transform.position;
            Vector2 toGo = ToGo;
            float step = maxSpeed * Time.deltaTime;
            Vector2 move = toGo.magnitude <= step ? toGo : toGo.normalized * step;
            transform.position = new Vector3(pos.x + move.x, pos.y + move.y, pos.z);
        }
    }
}
