using UnityEngine;

/// <summary>
/// Shows the level's result. Both panels are scene objects set in the inspector.
/// </summary>
public class GameManager : MonoBehaviour {
    public GameObject levelCompletePanel;
    public GameObject levelFailedPanel;

    public void levelComplete() {
        levelCompletePanel.SetActive(true);
    }
    public void levelFailed() {
        levelFailedPanel.SetActive(true);
    }
}
