// Stand-ins for three bought assets that src/ names, not the assets themselves: the car controller's
// camera (RCC_Camera), the map's marker component (MapMarker) and the road tool's namespace.
using UnityEngine;

/// <summary>The car controller's camera; src/ sets only its height.</summary>
public class RCC_Camera : MonoBehaviour
{
    public float height;
}

/// <summary>The map's marker for an object; src/ only removes it.</summary>
public class MapMarker : MonoBehaviour { }

namespace EasyRoads3Dv3 { }
