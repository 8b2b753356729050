using UnityEngine;

/// <summary>
/// Holds the level being played (10 is free mode); whoever picks the level sets it.
/// </summary>
public class PlayerPositionManager : MonoBehaviour {
    public static int currentLevel;
}
