/*
 * Maps game stat and achievement indices to social platform IDs and reports to them. Start fills
 * ten leaderboard IDs and ten achievement IDs, built from a prefix plus the index on iOS and
 * listed one by one otherwise. It then activates Play Games for the google and amazon builds and
 * signs the user in. The static methods report an achievement as complete, post scores or open the
 * platform screens, and each returns at once on the webdemo build.
 */
using UnityEngine;
using GooglePlayGames;

public class ChartManager : MonoBehaviour {
    private static string[] leaderID;
    private static string[] achieveID;

    private void Awake() {
        DontDestroyOnLoad(gameObject);
    }
    
    void Start() {
        int num_ldr = 10;
        int num_acv = 10;
        
        leaderID = new string[num_ldr];
        if (GV.appstore == GV.STORE.ios) {
            for (int i=0; i<num_ldr; i++) leaderID[i] = "deported_iguana_leader_"+i;
        }
        else {
            leaderID[0] = "YOUR_LEADERBOARD_ID_0";
            leaderID[1] = "YOUR_LEADERBOARD_ID_1";
            leaderID[2] = "YOUR_LEADERBOARD_ID_2";
            leaderID[3] = "YOUR_LEADERBOARD_ID_3";
            leaderID[4] = "YOUR_LEADERBOARD_ID_4";
            leaderID[5] = "YOUR_LEADERBOARD_ID_5";
            leaderID[6] = "YOUR_LEADERBOARD_ID_6";
            leaderID[7] = "YOUR_LEADERBOARD_ID_7";
            leaderID[8] = "YOUR_LEADERBOARD_ID_8";
            leaderID[9] = "YOUR_LEADERBOARD_ID_9";
        }
        
        achieveID = new string[num_acv];
        if (GV.appstore == GV.STORE.ios) {
            for (int i=0; i<num_acv; i++) achieveID[i] = "deported_iguana_achieve_"+i;
        }
        else {
            achieveID[0] = "YOUR_ACHIEVEMENT_ID_0";
            achieveID[1] = "YOUR_ACHIEVEMENT_ID_1";
            achieveID[2] = "YOUR_ACHIEVEMENT_ID_2";
            achieveID[3] = "YOUR_ACHIEVEMENT_ID_3";
            achieveID[4] = "YOUR_ACHIEVEMENT_ID_4";
            achieveID[5] = "YOUR_ACHIEVEMENT_ID_5";
            achieveID[6] = "YOUR_ACHIEVEMENT_ID_6";
            achieveID[7] = "YOUR_ACHIEVEMENT_ID_7";
            achieveID[8] = "YOUR_ACHIEVEMENT_ID_8";
            achieveID[9] = "YOUR_ACHIEVEMENT_ID_9";
        }
        
        // Activating first makes the later Social calls go to Google Play Games instead of the
        // default platform.
        if (GV.appstore == GV.STORE.google || GV.appstore == GV.STORE.amazon) {
            PlayGamesPlatform.Activate();
        }

        // Any other store, such as webdemo, skips sign-in.
        if (GV.appstore == GV.STORE.ios || GV.appstore == GV.STORE.google || GV.appstore == GV.STORE.amazon) {
            // The sign-in result is only logged; nothing waits for it or retries.
            Social.localUser.Authenticate((bool success) => {
                if (success) Debug.Log("Signin successful");
                else Debug.Log("Signin failed");
            });
        }
    }
    
    public static void unlock_achievement(int id) {
        if (GV.appstore == GV.STORE.webdemo) return;
        
        // Progress 100 marks the achievement fully complete; id must be 0 to 9, and Start must
        // already have filled achieveID.
        Social.ReportProgress(achieveID[id], 100.0f, (bool success) => {
            if (success) Debug.Log("Achievement "+id+" unlocked successful");
            else Debug.Log("Failed to unlock Achievement "+id);
        });
    }
    
    public static void update_leaderboard(int id, long score) {
        if (GV.appstore == GV.STORE.webdemo) return;
        // Zero or negative scores are never sent, so an empty stat never reaches the leaderboard.
        if (score <= 0) return;
        
        Social.ReportScore(score, leaderID[id], (bool success) => {
            if (success) Debug.Log("Posted to Leaderboard "+id+" successful");
            else Debug.Log("Failed to post to Leaderboard "+id);
        });
    }
    
    public static void show_achievements() {
        if (GV.appstore == GV.STORE.webdemo) return;
        
        Social.ShowAchievementsUI();
    }
    
    public static void show_leaderboards() {
        if (GV.appstore == GV.STORE.webdemo) return;
        
        Social.ShowLeaderboardUI();
    }
}
