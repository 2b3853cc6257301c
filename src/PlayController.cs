/*
 * Builds a falling level as a vertical chain of stages, each 19.2 units tall. Start resets the
 * shared GV run values, picks the obstacle speed from the level and calls ini_stage, which sets
 * the stage count, the y thresholds, the background and treasure depth and the first clouds. Each
 * Update compares the iguana's y with the next threshold; once it drops below, makeStage builds
 * the next stage lower down and makeCloud covers it. makeStage picks one Stage_ method at random,
 * and each lays out gem rows and calls the make* helpers to place spike wheels, camels, flamingos,
 * giraffes or octopuses, with higher levels unlocking more kinds.
 */
using UnityEngine;

public class PlayController : MonoBehaviour {
	
	public GameObject text_blast;
	public GameObject gameoverPanel;
	public GameObject sw_prefab;
	public GameObject flamingo_prefab;
	public GameObject camel_prefab;
	/// <summary>
	/// makeGiraffe indexes this with 0, 1 or 2, so it must hold at least three prefabs.
	/// </summary>
	public GameObject[] giraffe_prefab;
	public GameObject octopus_prefab;
	public GameObject gem_prefab;
	public GameObject cloud;
	public GameObject ufo;
	public GameObject ig_prefab;

	Transform cam;
	Transform background;
	Transform treasure;
	TextMesh stage_txt;
	GameObject iguana;

	/// <summary>
	/// Iguana y below which the next stage is built; each entry is 19.2 lower than the one before
	/// it.
	/// </summary>
	float[] stage_y_thres;
	int num_stages;
	/// <summary>
	/// Number of stages built so far; it also fixes the depth of the stage being built at
	/// -stage_idx*19.2.
	/// </summary>
	int stage_idx;
	/// <summary>
	/// These three are set by makeStage for the stage being built and read by every Stage_ method.
	/// </summary>
	float stage_mid_y;
	float stage_top_y;
	float stage_btm_y;
	/// <summary>
	/// z of the next cloud; Start sets it to 99 and it only decreases, by 0.01 per cloud, for the
	/// whole run.
	/// </summary>
	float cloud_d;
	
	// Use this for initialization
	void Start () {

		AudioManager.music ("play");

		cam = Camera.main.transform;
		background = GameObject.Find ("Background").transform;
		treasure = GameObject.Find ("Treasure").transform;
		stage_txt = cam.Find ("Stage").GetComponent<TextMesh>();

		// Distance and loot restart at zero for every run.
		GV.state = GV.STATE.paused;
		GV.dist = 0;
		GV.loot = 0;

		// higher levels have faster obstacles
		switch (GV.level/10)
		{
		// Integer division groups levels by tens: levels 0–9 get 0.8, 10–19 get 1.0 and 20–29 get
		// 1.2; any other quotient matches no case and keeps the previous GV.spd_scale.
		case 2: GV.spd_scale = 1.2f; break;
		case 1: GV.spd_scale = 1.0f; break;
		case 0: GV.spd_scale = 0.8f; break;
		}

		Instantiate (ufo);

		// The iguana is kept so that Update can read its y each frame.
		iguana = Instantiate (ig_prefab, new Vector3 (0, 6, 0), Quaternion.identity) as GameObject;

		cloud_d = 99f;

		// ini_stage has to run here, before Update reads num_stages and stage_y_thres.
		ini_stage ();

	}
	

	// Update is called once per frame
	void Update () {
		
		// After a win or a loss no more stages are built.
		if (GV.state == GV.STATE.win || GV.state == GV.STATE.lose) {
			return;
		}
		
		if (stage_idx < num_stages) {

			// With GV.iguana_cam_off as c, stage 1 is built once the iguana falls below c, stage 2
			// below c-19.2, and so on, up to num_stages stages.
			if (iguana.transform.position.y < stage_y_thres[stage_idx])
			{
				// makeStage runs first because makeCloud places its clouds from the updated
				// stage_idx.
				makeStage();
				makeCloud();
			}

		}

	} // Update


	void OnDestroy(){
		// The menu track is only restored when an object with this name can still be found.
		if (GameObject.Find ("Audio Manager (Persistent)") != null) {
			AudioManager.music ("main");
		}
	}

	void ini_stage()
	{
		// Below max_level the count grows by 5 every 5 levels: levels 0–4 give 5 stages and level
		// 7 gives 5*(1+1) = 10. The top level gets 99.
		if (GV.level < GV.max_level) {
			num_stages = 5*(GV.level/5 + 1);
		} else {
			num_stages = 99;
		}
		stage_idx = 0;

		stage_y_thres = new float[num_stages];
		for (int i=0; i<num_stages; ++i) {
			stage_y_thres[i] = -i * 19.2f + GV.iguana_cam_off;
		}

		// The background centre sits half a stage below the last stage's centre, at z 10 behind
		// the play plane. With 10 stages it lands at -10*19.2-9.6 = -201.6.
		background.position = new Vector3 (0, -num_stages*19.2f - 9.6f, 10);
		// The treasure lands 6.75 below the background centre, at a random x in [-3, 3).
		treasure.position = background.position + new Vector3 (Random.Range(-3f,3f), -6.75f, 0);

		// stage_idx is still 0 here, so these first clouds span y 4.8 down to -9.6.
		makeCloud ();
	}


	void makeStage()
	{
		stage_idx ++;
		// Shows how many stages are still ahead; once the last stage is built it reads 0.
		stage_txt.text = (num_stages-stage_idx).ToString();

		// stage_mid is at the middle of the stage
		stage_mid_y = -stage_idx*19.2f;
		// Each stage spans 9.6 on either side of its middle, so stage 2 has its middle at -38.4
		// and runs from -28.8 to -48.
		stage_top_y = stage_mid_y + 9.6f;
		stage_btm_y = stage_mid_y - 9.6f;


		// at the initial several levels, don't generate Stage_5()
		int rand_stage_idx;
		// Random.Range on ints excludes the upper bound. Below level 10 only cases 0–2 occur, so
		// the giraffe stage is never picked.
		if (GV.level < 10) {
			rand_stage_idx = Random.Range (0,3);
		} else {
			rand_stage_idx = Random.Range (0,4);
		}

		switch (rand_stage_idx)
		{
		case 0: // nothing board
			// The three plain boards are equally likely within case 0. Each has a 1/9 chance below
			// level 10 and a 1/12 chance from then on.
			int temp = Random.Range(0,3);
			if (temp == 0) Stage_0 ();
			else if (temp == 1) Stage_1 ();
			else Stage_2 ();
			break;
		case 1: // camel board
			Stage_3 ();
			break;
		case 2: // flamingo
			Stage_4 ();
			break;
		case 3: // giraffe
			Stage_5 ();
			break;
		}
	}


	// lines of clouds to cover the player
	void makeCloud()
	{
		// Clouds start 4.8 above the current stage's middle and step down 4.8 for each of the
		// four. For stage_idx 1 they sit at -14.4, -19.2, -24 and -28.8.
		float start_y = -stage_idx*19.2f + 4.8f;
		float sy;
		for (int j=0;j<4;++j){ // 4-levels of clouds
			sy = start_y - 4.8f*j;
			Instantiate (cloud, new Vector3 (0, sy, cloud_d), Quaternion.identity);
			// consecutive clouds are closer to cam
			cloud_d -= 0.01f;
		}
	}


	// X X o X X
    // o o o o o
    // X X o X X
	// when any of left or right spikewheel is in 2 high platforms
	void Stage_0(){
		int num_rows = 15;
		int num_cols = 3;
		// row_dy is 1.28, so 15 rows fill the 19.2 stage. Row i sits (i+0.5)*1.28 below the stage
		// top, from top-0.64 down to top-18.56.
		float row_dy = 19.2f/num_rows;
		float col_dx = 1.5f;
		// start_x is half the width of the gem group, 1.5 for three columns. That puts left_x at
		// -3.5 and right_x at 3.5, which keeps every gem within x ±5.
		float start_x = col_dx*(num_cols-1)*0.5f; // x of left column
		float left_x = -5 + start_x;
		float right_x = 5 - start_x;

		float first_x;
		float last_x;
		// temp 0 runs the gems from left to right and temp 2 from right to left, with an obstacle
		// on the side opposite the gems at each height. temp 1 keeps a straight centre column with
		// obstacles on both sides.
		int temp = Random.Range (0, 3);
		if (temp == 0) {
			first_x = left_x;
			last_x = right_x;
			makeSpikeWheelOctopus(left_x, stage_btm_y + 4.8f, 5);
			// These wheels sit on rail 0, which never moves; the sign of hspeed only decides which
			// way the wheel faces.
			makeSpikeWheel (right_x, stage_top_y - 4.8f, 0, 1, -5);
		} else if (temp == 2) {
			first_x = right_x;
			last_x = left_x;
			makeSpikeWheelOctopus(right_x, stage_btm_y + 4.8f, -5);
			makeSpikeWheel (left_x, stage_top_y - 4.8f, 0, 1, 5);
		} else {
			first_x = 0;
			last_x = 0;
			makeSpikeWheel (left_x, stage_top_y - 4.8f, 0, 1, 5);
			makeSpikeWheel (right_x, stage_top_y - 4.8f, 0, 1, -5);
			makeSpikeWheelOctopus(left_x, stage_btm_y + 4.8f, 5);
			makeSpikeWheelOctopus(right_x, stage_btm_y + 4.8f, -5);
		}
			
		
		// Each row shifts the group by gem_dist. For temp 0 that is 7/15 ≈ 0.47, so row 14 is
		// centred near 3.03 rather than exactly on right_x; for temp 1 it is 0.
		float gem_dist = (last_x - first_x) / num_rows;
		float gem_x;
		float gem_y;
		for (int i=0; i<num_rows; ++i) {
			gem_y = stage_top_y - (i+0.5f)*row_dy;
			for (int j=0; j<num_cols; ++j) {
				// first_x - start_x is the left column, so the columns sit at the group centre
				// -1.5, 0 and +1.5.
				gem_x = first_x - start_x + j*col_dx;
				Instantiate (gem_prefab, new Vector3(gem_x, gem_y, 0), Quaternion.identity);
			}
			first_x += gem_dist;
		}
	} // Stage_0()



	// sinusodal formation board
	void Stage_1(){
		int num_rows = 15;
		int num_cols = 3;
		float row_dy = 19.2f/num_rows;
		float col_dx = 1.5f;
		float start_x_to_center = col_dx*(num_cols-1)*0.5f; // x of left column

		float[] board_x = new float[num_rows];
		// temp picks the curve. Cases 0 and 1 use a full sine period over the 15 rows (b = 2π/14),
		// and cases 2 and 3 use 1.5 periods of cosine (b = 3π/14). Each odd case mirrors the even
		// case before it.
		int temp = Random.Range (0, 4); 
		float a = 5 - start_x_to_center;
		float b;
		if (temp < 2) {
			b = 2*Mathf.PI/(num_rows-1);
		} else {
			b = 3*Mathf.PI/(num_rows-1);
		}
		for (int i = 0; i < num_rows; ++i) {
			switch(temp)
			{
			// Example for case 0 with a = 3.5: row 3 gives 3.5*sin(3π/7) ≈ 3.41, row 7 gives 0 and
			// row 10 gives about -3.41.
			case 0: board_x[i] = a*Mathf.Sin(b*i); break; 
			case 1: board_x[i] = -a*Mathf.Sin(b*i); break; 
			case 2: board_x[i] = a*Mathf.Cos(b*i); break; 
			case 3: board_x[i] = -a*Mathf.Cos(b*i); break; 
			}
		}

		// Each obstacle goes on the side the gem curve is not on at that height. In case 0 the top
		// wheel at mid+4.8 sits at x -2.7 while the row 3 gems are near +3.4.
		switch(temp)
		{
		case 0: 
			makeSpikeWheel (-2.7f, stage_top_y-4.8f, 0, 1, -5);
			makeSpikeWheelOctopus(2.7f, stage_btm_y+4.8f, 5);
			break; 
		case 1: 
			makeSpikeWheel (2.7f, stage_top_y-4.8f, 0, 1, -5);
			makeSpikeWheelOctopus(-2.7f, stage_btm_y+4.8f, 5);
			break; 
		case 2: 
			makeSpikeWheel (3f, stage_top_y-6.4f, 0, 1, -5);
			makeSpikeWheelOctopus(-3f, stage_btm_y+6.4f, 5);
			break; 
		case 3: 
			makeSpikeWheel (-3f, stage_top_y-6.4f, 0, 1, -5);
			makeSpikeWheelOctopus(3f, stage_btm_y+6.4f, 5);
			break; 
		}

		float gem_x;
		float gem_y;
		for (int i=0; i<num_rows; ++i) {
			gem_y = stage_top_y - (i+0.5f)*row_dy;
			for (int j=0; j<num_cols; ++j) {
				gem_x = board_x[i] - start_x_to_center + j*col_dx;
				Instantiate (gem_prefab, new Vector3(gem_x, gem_y, 0), Quaternion.identity);
			}
		}
	} // Stage_1



	// narrow board
	void Stage_2(){
		int num_rows = 15;
		int num_cols = 2;
		float row_dy = 19.2f/num_rows;
		float col_dx = 1.5f;
		// Here the offset is 1.5 column widths (2.25) rather than half the group width. That lets
		// the outer gem on each side reach x ±5 at the widest row.
		float start_x_to_center = col_dx*1.5f;

	    float[] board_x = new float[num_rows];
		float x_range = 5 - start_x_to_center;
		// b = π/14 gives half a sine period, so board_x rises from 2.25 at rows 0 and 14 to 5 at
		// row 7.
		float b = Mathf.PI/(num_rows-1);
		for (int i = 0; i < num_rows; ++i) {
			board_x[i] = x_range*Mathf.Sin(b*i) + start_x_to_center;
		}

		float gem_x;
		float gem_y;
		for (int i=0; i<num_rows; ++i) {
			gem_y = stage_top_y - (i+0.5f)*row_dy;
			for (int j=0; j<num_cols; ++j) {
				// Each row places gems at board_x and board_x-1.5, mirrored to -x. This leaves a
				// centre gap 1.5 wide at the first and last rows and 7 wide at row 7.
				gem_x = board_x[i] - j*col_dx;
				Instantiate (gem_prefab, new Vector3(gem_x, gem_y, 0), Quaternion.identity);
				Instantiate (gem_prefab, new Vector3(-gem_x, gem_y, 0), Quaternion.identity);
			}
		}
		// Both obstacles sit at x 0, inside that gap: a static wheel at mid+4.8 and a wheel or an
		// octopus at mid-4.8.
		makeSpikeWheel (0, stage_top_y - 4.8f, 0, 1, -5);
		makeSpikeWheelOctopus(0, stage_mid_y - 4.8f, 5);
	} // Stage_2()


	// stage with hamster camel
	void Stage_3(){
		int num_rows = 15;
		int num_cols = 4;
		float row_dy = 19.2f/num_rows;
		float col_dx = 1.5f;
		// start_x is 2.25 for four columns, so the group centre moves between -2.75 and 2.75.
		float start_x = col_dx*(num_cols-1)*0.5f; // x of left column
		float left_x = -5 + start_x;
		float right_x = 5 - start_x;

		float first_x;
		float last_x;
		int temp = Random.Range (0, 3);
		if (temp == 0) {
			first_x = left_x;
			last_x = right_x;
		} else if (temp == 2) {
			first_x = right_x;
			last_x = left_x;
		} else {
			first_x = 0;
			last_x = 0;
		}

		// temp is reused here to choose how many obstacle rows to make. The chance of a single row
		// falls from 1/2 below level 5 to 1/3, then 1/4, then 1/5.
		if (GV.level < 5) {
			temp = Random.Range(0,2);
		} else if (GV.level < 10) {
			temp = Random.Range(0,3);
		} else if (GV.level < 20) {
			temp = Random.Range(0,4);
		} else {
			temp = Random.Range(0,5);
		}
		if (temp == 0) {
			makeSpikeWheelSetCamel (stage_mid_y);
		} else { // two spikewheels
			makeSpikeWheelSetCamel (stage_mid_y + 4.8f);
			makeSpikeWheelSetCamel (stage_mid_y - 4.8f);
		}
		
		float gem_dist = (last_x - first_x) / num_rows;
		float gem_x;
		float gem_y;
		for (int i=0; i<num_rows; ++i) {
			// mark pit at the middle of the board
			if (temp == 0 && i >= (num_rows-1)*0.4f && i <= (num_rows-1)*0.6f) {
				// With 15 rows the bounds are 5.6 and 8.4, so rows 6–8 are left empty. Row 7 lies
				// exactly on stage_mid_y, where the single obstacle row sits.
				continue;
			}
			// mark pit at the first row
			if (temp > 0 && i >= 2 && i <= 4) {
				// Rows 2–4 are centred near mid+5.1, which leaves room around the upper obstacle
				// row at mid+4.8.
				continue;
			}
			// mark pit at the last row
			if (temp > 0 && i >= num_rows-5 && i <= num_rows-3) {
				// Rows 10–12 mirror this around the lower obstacle row at mid-4.8.
				continue;
			}

			gem_y = stage_top_y - (i+0.5f)*row_dy;
			for (int j=0; j<num_cols; ++j) {
				gem_x = first_x - start_x + j*col_dx;
				Instantiate (gem_prefab, new Vector3(gem_x, gem_y, 0), Quaternion.identity);
			}
			// Skipped rows also skip this step, so the diagonal does not advance across a pit and
			// ends short of last_x.
			first_x += gem_dist;
		}
	} // Stage_3()



	// flamingo stage
	void Stage_4(){
		int num_rows = 15;
		int num_cols = 5;
		float row_dy = 19.2f/num_rows;
		float col_dx = 1.5f;
		// start_dx is 3, so the five columns sit at -3, -1.5, 0, 1.5 and 3.
		float start_dx = col_dx*(num_cols-1)*0.5f; 

		int temp = Random.Range(0,2);
		// Speed and start angle are drawn once, so with two flamingos both get the same leg
		// settings.
		float fspeed = choose<float>(100f, -100f);
		float fstart = choose<float>(45f, -45f);
		if (temp == 0) {
			makeFlamingo (0, stage_mid_y, fspeed, fstart);
		} else { // two flamingos
			// The two flamingos sit 0.5 above and 0.5 below the middle, and which one is higher is
			// random.
			float width = choose<float>(0.5f, -0.5f);
			makeFlamingo (-4.5f, stage_mid_y + width, fspeed, fstart);
			makeFlamingo (4.5f, stage_mid_y - width, fspeed, fstart);
		}

		float gem_y;
		float gem_x;
		for (int i=0; i<num_rows; ++i) {
			// mark pit at the middle of the board
			if (i >= (num_rows-1)*0.2f && i <= (num_rows-1)*0.8f) {
				// Bounds 2.8 and 11.2 leave rows 3–11 empty. Only three gem rows remain at the top
				// and three at the bottom, clear of the flamingos at the middle.
				continue;
			}

			gem_y = stage_top_y - (i+0.5f)*row_dy;
			for (int j=0; j<num_cols; ++j) {
				gem_x = -start_dx + j*col_dx;
				Instantiate (gem_prefab, new Vector3(gem_x, gem_y, 0), Quaternion.identity);
			}
		}
	} // Stage_4()



	// giraffe stage
	void Stage_5(){
		int num_rows = 15;
		int num_cols = 2;
		float row_dy = 19.2f/num_rows;
		float col_dx = 1.5f;
		// start_dx is 0.75. With first_col_x 3 the two columns sit at x 2.25 and 3.75; with
		// first_col_x 0 they sit at -0.75 and 0.75.
		float start_dx = col_dx*(num_cols-1)*0.5f; // x of left column

		int rand_stage = Random.Range(0,4);
		// x of first row
		float first_col_x = 0;
		float gy;
		float gx;
		float spike_x = 4;
		switch(rand_stage) {
		case 0:
			first_col_x = 3;
			// Case 0 places one giraffe at the centre, or an octopus 4.8 lower, with the gems
			// mirrored on both sides.
			makeGiraffeOctopus(choose<int>(1,2), 0, stage_mid_y, -4.8f);
			break;
		case 1:
			first_col_x = 3;
			// Cases 1 and 2 put one obstacle high on one side and one low on the other. The gem
			// loop switches sides at row 7 (15/2 in integer division) to stay opposite them.
			makeGiraffe(choose<int>(0,1), -spike_x, stage_mid_y+4.8f);
			makeGiraffeOctopus(choose<int>(0,1), spike_x, stage_mid_y-4.8f, -2.4f);
			break;
		case 2:
			first_col_x = 3;
			makeGiraffe(choose<int>(0,1), spike_x, stage_mid_y+4.8f);
			makeGiraffeOctopus(choose<int>(0,1), -spike_x, stage_mid_y-4.8f, -2.4f);
			break;
		case 3:
			first_col_x = 0;
			// Case 3 puts obstacles at both edges and a single gem column in the centre.
			makeGiraffeOctopus(choose<int>(1,2), -spike_x, stage_mid_y, -4.8f);
			makeGiraffeOctopus(choose<int>(1,2), spike_x, stage_mid_y, -4.8f);
			break;
		}
		
		for (int i=0; i<num_rows; ++i) {
			gy = stage_top_y - (i+0.5f)*row_dy;
			for (int j=0; j<num_cols; ++j) {
				gx = first_col_x - start_dx + j*col_dx;
				switch(rand_stage)
				{
				case 0: 
					Instantiate (gem_prefab, new Vector3(gx, gy, 0), Quaternion.identity); 
					Instantiate (gem_prefab, new Vector3(-gx, gy, 0), Quaternion.identity);
					break;
				case 1: 
					if (i < num_rows/2) {
						Instantiate (gem_prefab, new Vector3(gx, gy, 0), Quaternion.identity); 
					} else {
						Instantiate (gem_prefab, new Vector3(-gx, gy, 0), Quaternion.identity);
					}
					break;
				case 2: 
					if (i < num_rows/2) {
						Instantiate (gem_prefab, new Vector3(-gx, gy, 0), Quaternion.identity); 
					} else {
						Instantiate (gem_prefab, new Vector3(gx, gy, 0), Quaternion.identity);
					}
					break;
				case 3:
					Instantiate (gem_prefab, new Vector3(gx, gy, 0), Quaternion.identity); 
					break;
				}
			}
		}
	} // Stage_5()




	// spike wheel moving 
	void makeSpikeWheelSet(float y_pos)
	{
		// Each of the ten layouts is equally likely. pos_k is drawn once, so every moving wheel in
		// a set starts at the same end or at the centre.
		int rand_idx = Random.Range (0, 10);
		float hspeed;
		float hspeed_o;
		int pos_k;
		pos_k = Random.Range(0,3);
		// hspeed keeps a fixed sign, while hspeed_o takes a random one. At level 15, spd_scale 1.0
		// leaves both with magnitude 5.
		hspeed = 5;
		hspeed_o = choose<float>(5,-5);

		hspeed *= GV.spd_scale;
		hspeed_o *= GV.spd_scale;

		switch(rand_idx){ // moving

		// The rail index sets the travel range in SpikeRail: 1 spans ±1.35, 2 spans ±2.7, 3 spans
		// ±5.4, and 0 stays still. Here wheels are pinned at both edges, with a rail-2 wheel
		// covering -2.7 to 2.7 between them.
		case 0:
			makeSpikeWheel (-5.4f, y_pos, 0, 1, hspeed);
			makeSpikeWheel (0, y_pos, 2, pos_k, hspeed_o);
			makeSpikeWheel (5.4f, y_pos, 0, 1, -hspeed);
			break;
		case 1:
			// For wheel_pos 0 or 2, SpikeRail replaces the sign of the speed, so the signs given
			// here only matter when pos_k is 1.
			makeSpikeWheel (-4.05f, y_pos, 1, pos_k, hspeed_o/2);
			makeSpikeWheel (1.35f, y_pos, 1, pos_k, -hspeed_o/2);
			break;
		case 2:
			makeSpikeWheel (-1.35f, y_pos, 1, pos_k, hspeed_o/2);
			makeSpikeWheel (4.05f, y_pos, 1, pos_k, -hspeed*0.5f);
			break;
		case 3:
			makeSpikeWheel (-2.7f, y_pos, 2, pos_k, hspeed_o);
			makeSpikeWheel (4.05f, y_pos, 1, pos_k, -hspeed_o);
			break;
		case 4:
			makeSpikeWheel (-4.05f, y_pos, 1, pos_k, hspeed_o);
			makeSpikeWheel (2.7f, y_pos, 2, pos_k, -hspeed_o);
			
			break;
		case 5:
			makeSpikeWheel (-5.4f, y_pos, 0, 1, hspeed_o);
			makeSpikeWheel (0, y_pos, 0, 1, -hspeed_o);
			makeSpikeWheel (2.7f, y_pos, 0, 1, hspeed_o);
			makeSpikeWheel (5.4f, y_pos, 0, 1, -hspeed_o);
			break;
		case 6:
			makeSpikeWheel (-5.4f, y_pos, 0, 1, hspeed_o);
			makeSpikeWheel (-2.7f, y_pos, 0, 1, -hspeed_o);
			makeSpikeWheel (2.7f, y_pos, 0, 1, hspeed_o);
			makeSpikeWheel (5.4f, y_pos, 0, 1, -hspeed_o);
			break;
		case 7:
			makeSpikeWheel (-5.4f, y_pos, 0, 1, hspeed_o);
			makeSpikeWheel (-2.7f, y_pos, 0, 1, -hspeed_o);
			makeSpikeWheel (0, y_pos, 0, 1, hspeed_o);
			makeSpikeWheel (5.4f, y_pos, 0, 1, -hspeed_o);
			break;
		case 8:
			makeSpikeWheel (-4.05f, y_pos, 1, pos_k, hspeed_o/3);
			makeSpikeWheel (0, y_pos, 0, pos_k, hspeed_o);
			makeSpikeWheel (4.05f, y_pos, 1, pos_k, hspeed_o/3);
			break;
		case 9:
			// A single wheel sweeps the full width, -5.4 to 5.4, at twice the speed.
			makeSpikeWheel (0, y_pos, 3, pos_k, hspeed_o*2);
			break;
		}
	}


	/// <summary>
	/// Below level 20 this always makes a static wheel. From level 20 an octopus replaces it half
	/// the time, and hspeed then goes unused.
	/// </summary>
	void makeSpikeWheelOctopus (float x, float y, float hspeed){
		if (GV.level < 20 || Random.Range(0,2) == 0) {
			makeSpikeWheel (x, y, 0, 1, hspeed);
		} else { // 50% prob of octopus
			makeOctopus(x,y);
		}
	}


	/// <summary>
	/// Below level 10 this is always a wheel set. From then on, half the time it is a camel at a
	/// random x in [-3, 3) instead.
	/// </summary>
	void makeSpikeWheelSetCamel(float y) {
		if (GV.level < 10 || Random.Range(0,2) == 0) {
			makeSpikeWheelSet(y);
		} else {
			makeCamel(y);
		}
	}

	/// <summary>
	/// From level 20 an octopus may replace the giraffe, placed oct_y away from y.
	/// </summary>
	void makeGiraffeOctopus(int idx, float x, float y, float oct_y){
		if (GV.level < 20 || Random.Range(0,2) == 0) {
			makeGiraffe(idx, x, y);
		} else { // 50% prob of octopus
			makeOctopus(x,y+oct_y);
		}
	}


	/// <summary>
	/// setup has to run on each new rail, because SpikeRail's Update uses the wheel transform and
	/// the bounds that only setup assigns.
	/// </summary>
	void makeSpikeWheel(float x, float y, int idx1, int wheel_pos, float hspeed){
		GameObject sw = Instantiate (sw_prefab, new Vector3 (x, y, 0), Quaternion.identity) as GameObject;
		SpikeRail sr = sw.GetComponent<SpikeRail> ();
		sr.setup (idx1, wheel_pos, hspeed);
	}


	void makeFlamingo(float x, float y, float ang_spd1, float start_ang1){
		GameObject fo = Instantiate (flamingo_prefab, new Vector3 (x, y, 0), Quaternion.identity) as GameObject;
		// The leg settings go to a child named legs, so the prefab must contain it.
		FlamingoLegs fl = fo.transform.Find ("legs").GetComponent<FlamingoLegs> ();
		fl.ang_spd = ang_spd1;
		fl.start_ang = start_ang1;
	}


	void makeGiraffe(int idx, float x, float y) {
		Instantiate(giraffe_prefab[idx], new Vector3(x, y, 0), Quaternion.identity);
	}


	void makeCamel (float y) {
		float camel_x = Random.Range(-3f,3f);
		Instantiate (camel_prefab, new Vector3 (camel_x, y, 0), Quaternion.identity);
	}


	void makeOctopus (float x, float y){
		Instantiate (octopus_prefab, new Vector3 (x, y, 0), Quaternion.identity);
	}


	/// <summary>
	/// Returns a or b with equal chance.
	/// </summary>
	T choose<T>(T a, T b) {
		int rand = Random.Range (0, 2);
		if (rand == 0) return a;
		else return b;
	}


} // class
