/*
 * Opens the platform achievements screen through ChartManager when the object is clicked.
 */
using UnityEngine;

public class ShowAchievement : MonoBehaviour {
    public void OnMouseDown() {
        ChartManager.show_achievements();
    }
}
