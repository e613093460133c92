// Stand-in for the Simple Waypoint System asset's path walker: the scripts only switch it on
// (enabled), so it has no members of its own.
using UnityEngine;

namespace SWS
{
    public class splineMove : MonoBehaviour
    {
    }
}
