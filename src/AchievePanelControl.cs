/*
 * Fills four pages of stats and achievements from GV values and slides between them. Start builds
 * headings and formatted details for the records and the achievements. It writes them into the
 * TextMesh children of Panel 0 to Panel 3, half of each list per page, and dims the icons of
 * achievements not yet earned. NextPage and PrevPage keep curr_page within 0 to last_page and
 * start the pan coroutine, which moves this object sideways and uses the inherited moving flag so
 * only one slide runs at a time.
 */
using UnityEngine;
using System.Collections;

public class AchievePanelControl : PanelControl {
	/// <summary>
	/// Page in view, from 0 to last_page; pages 0 and 1 show records, and pages 2 and 3 show
	/// achievements.
	/// </summary>
	private int curr_page;
    private int last_page = 3;
    private int num_leader;
    private string[] leader_heading;
    private string[] leader_detail;
    private int num_achieve;
    private string[] achieve_heading;
    private string[] achieve_detail;
    
	private void Start() {
        // Both counts must be at least 10, since the code below writes indices 0 to 9 of each
        // array.
        num_leader = GV.num_leader;
        num_achieve = GV.num_achieve;
        leader_heading = new string[num_leader];
        leader_detail = new string[num_leader];
        achieve_heading = new string[num_achieve];
        achieve_detail = new string[num_achieve];
        
        leader_heading[0] = "Highest Drop";
        leader_heading[1] = "Biggest Loot";
        leader_heading[2] = "Cumulative Drop";
        leader_heading[3] = "Cumulative Loot";
        leader_heading[4] = "Spike Hamsters Evaded";
        leader_heading[5] = "Kungfu Flamingos Evaded";
        leader_heading[6] = "Steelneck Giraffes Evaded";
        leader_heading[7] = "Camel Copters Evaded";
        leader_heading[8] = "Durian Octopus Evaded";
        leader_heading[9] = "Levels Completed";
        
        // A zero stat reads No Record instead of 0km or $0, and the same rule holds for each
        // counter below.
        if (GV.max_dist == 0) leader_detail[0] = "No Record";
        else leader_detail[0] = GV.max_dist.ToString() + "km";
        if (GV.max_loot == 0) leader_detail[1] = "No Record";
        else leader_detail[1] = "$" + GV.max_loot.ToString();
        if (GV.all_dist == 0) leader_detail[2] = "No Record";
        else leader_detail[2] = GV.all_dist.ToString() + "km";
        if (GV.all_loot == 0) leader_detail[3] = "No Record";
        else leader_detail[3] = "$" + GV.all_loot.ToString();
        if (GV.total_hamsters == 0) leader_detail[4] = "No Record";
        else leader_detail[4] = GV.total_hamsters.ToString();
        if (GV.total_flamingos == 0) leader_detail[5] = "No Record";
        else leader_detail[5] = GV.total_flamingos.ToString();
        if (GV.total_giraffes == 0) leader_detail[6] = "No Record";
        else leader_detail[6] = GV.total_giraffes.ToString();
        if (GV.total_camels == 0) leader_detail[7] = "No Record";
        else leader_detail[7] = GV.total_camels.ToString();
        if (GV.total_octopus == 0) leader_detail[8] = "No Record";
        else leader_detail[8] = GV.total_octopus.ToString();
        // Any negative done_level means nothing is finished; otherwise it is zero-based and shown
        // plus one, so 0 displays as 1.
        if (GV.done_level < 0) leader_detail[9] = "No Record";
        else leader_detail[9] = (GV.done_level+1).ToString();
        
        achieve_heading[0] = "Smooth Landing";
        achieve_heading[1] = "Heavenly Fortune";
        achieve_heading[2] = "Frequent Flyer";
        achieve_heading[3] = "Enviable Stash";
        achieve_heading[4] = "Ham Ham Wheel";
        achieve_heading[5] = "Spinning Claws";
        achieve_heading[6] = "Steelneck Rampage";
        achieve_heading[7] = "Flying Humps";
        achieve_heading[8] = "Black Durians";
        achieve_heading[9] = "Successful Deportation";
        
        achieve_detail[0] = "Drop 1,000km in a level";
        achieve_detail[1] = "Loot $2,000 in a level";
        achieve_detail[2] = "Drop 50,000km in total";
        achieve_detail[3] = "Loot $50,000 in total";
        achieve_detail[4] = "Evade 3,000 Spike Hamsters";
        achieve_detail[5] = "Evade 1,000 Kungfu Flamingos";
        achieve_detail[6] = "Evade 1,000 Steelneck Giraffes";
        achieve_detail[7] = "Evade 1,000 Camel Copters";
        achieve_detail[8] = "Evade 1,000 Durian Octopus";
        achieve_detail[9] = "Unlock Extreme Mode";
        
        Transform panel_0 = transform.Find("Panel 0");
        // Integer halving splits each list across two pages: with 10 entries, slots H0 to H4 of
        // Panel 0 get entries 0 to 4 and the same slots on Panel 1 get entries 5 to 9.
        for (int i=0; i<num_leader/2; i++) {
            panel_0.Find("Leader H"+i).GetComponent<TextMesh>().text = leader_heading[i];
            panel_0.Find("Leader H"+i).Find("Detail").GetComponent<TextMesh>().text = leader_detail[i];
        }
        
        Transform panel_1 = transform.Find("Panel 1");
        for (int i=0; i<num_leader/2; i++) {
            int j = i + num_leader/2;
            panel_1.Find("Leader H"+i).GetComponent<TextMesh>().text = leader_heading[j];
            panel_1.Find("Leader H"+i).Find("Detail").GetComponent<TextMesh>().text = leader_detail[j];
        }

        Transform panel_2 = transform.Find("Panel 2");
        for (int i=0; i<num_achieve/2; i++) {
            panel_2.Find("Achieve H"+i).GetComponent<TextMesh>().text = achieve_heading[i];
            panel_2.Find("Achieve H"+i).Find("Detail").GetComponent<TextMesh>().text = achieve_detail[i];
            // An achieved value of 0 subtracts 0.75 from the icon's alpha, for example taking 1.0
            // down to 0.25, so locked ones look faded; any other value keeps the colour set in the
            // scene.
            if (GV.achieved[i] == 0)
            panel_2.Find("Achieve H"+i).Find("Icon").GetComponent<SpriteRenderer>().color -= new Color(0f,0f,0f,0.75f);
        }

        Transform panel_3 = transform.Find("Panel 3");
        for (int i=0; i<num_achieve/2; i++) {
            int j = i + num_achieve/2;
            panel_3.Find("Achieve H"+i).GetComponent<TextMesh>().text = achieve_heading[j];
            panel_3.Find("Achieve H"+i).Find("Detail").GetComponent<TextMesh>().text = achieve_detail[j];
            if (GV.achieved[j] == 0)
            panel_3.Find("Achieve H"+i).Find("Icon").GetComponent<SpriteRenderer>().color -= new Color(0f,0f,0f,0.75f);
        }
    }
    
    public override void NextPage() {
        // Input is ignored while a slide runs, so a second click can't start another move from a
        // position between pages.
        if (moving) return;
        if (curr_page == last_page) return;
        curr_page++;
        StartCoroutine(pan(-1)); // pan left
    }
    
    public override void PrevPage() {
        if (moving) return;
        if (curr_page == 0) return;
        curr_page--;
        StartCoroutine(pan(1)); // pan right
    }
    
    private IEnumerator pan(int dir) {
        // Stays set for the whole slide and is cleared only after the last step; NextPage and
        // PrevPage check it.
        moving = true;
        Vector3 orgpos = transform.position;
        // Each turn shifts 14.4 units along x from wherever the object is, so page n sits n times
        // 14.4 units left of page 0.
        Vector3 newpos = orgpos + new Vector3(dir*14.4f,0,0);
        // Ten steps with a 0.01 s wait each; i/10f reaches exactly 1 on the last step, so the move
        // lands on newpos.
        for (int i=1; i<=10; i++) {
            transform.position = Vector3.Lerp(orgpos, newpos, i/10f);
            yield return new WaitForSeconds(0.01f);
        }
        moving = false;
    }
}
