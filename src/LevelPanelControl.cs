/*
 * Pages the level menu by difficulty. Each page shift moves every tagged level button by the
 * number of buttons and renames the difficulty label, while the base class slides the panel.
 */
using UnityEngine;
using System.Collections;

public class LevelPanelControl : PanelControl {
	public GameObject[] level_menu;
	private int last_page;
	private int curr_page;
	
	private TextMesh diff_tm;
	private string[] diff_nm = new string[]{"Casual", "Normal", "Hard"};

	// Use this for initialization
	void Start () {
		level_menu = GameObject.FindGameObjectsWithTag("level menu");
		
		// E.g. 10 buttons gives 29/10 = 2, so pages 0–2 match the three difficulty names.
		last_page = GV.max_level/level_menu.Length;
		
		diff_tm = GameObject.Find("Difficulty").GetComponent<TextMesh>();
	}
	
	public override void NextPage () {
		if (moving) return;
		if (curr_page==last_page) return;
		curr_page ++;
		diff_tm.text = diff_nm[curr_page];
		StartCoroutine(UpdateLevelMenus(level_menu.Length));
		base.NextPage();
	}
	public override void PrevPage () {
		if (moving) return;
		if (curr_page==0) return;
		curr_page --;
		diff_tm.text = diff_nm[curr_page];
		StartCoroutine(UpdateLevelMenus(-level_menu.Length));
		base.PrevPage();
	}
	
	IEnumerator UpdateLevelMenus (int inc) {
		// Relabels after rate*5, around when the base slide has finished moving out and before the
		// panel slides back in.
		yield return new WaitForSeconds(rate*5);
		for (int i=0; i<level_menu.Length; i++) {
			level_menu[i].GetComponent<LevelMenuControl>().updateLocalLevel(inc);
		}
	}
}
