/*
 * Opens the platform leaderboards screen through ChartManager when the object is clicked.
 */
using UnityEngine;

public class ShowLeaderboard : MonoBehaviour {
    public void OnMouseDown() {
        ChartManager.show_leaderboards();
    }
}
