// Stand-in for the waypoint asset's path mover: the scripts only enable it on the walking person;
// nothing moves here.
using UnityEngine;

namespace SWS {

public class splineMove : MonoBehaviour {
}

}
