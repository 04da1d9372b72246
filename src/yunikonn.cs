/*
 * Drives the player character: each frame Update reads keyboard and gamepad input into the
 * local-space velocity moveDirection, applies gravity and moves the CharacterController, and sets
 * animator flags, sounds and trail effects. Start looks up the stored best time for the loaded
 * scene in PlayerPrefs and shows it as mm:ss. Touching an object tagged "aka" ends the attempt and
 * reloads the scene through Restart. Touching the "goru" trigger calls Kuria, which either loads
 * the next stage of a sequential run or poses the character and, 1.3 s later, calls Kuria2 to show
 * the clear panel and save a better time. Timed steps are chained with Invoke, and public static
 * flags expose the run's state to other scripts.
 */
using UnityEngine;
using UnityEngine.UI; 
using UnityEngine.SceneManagement;
using UnityChan;

///<summary>
/// ゆなことプレイヤー制御用コンポーネント
///</summary>

public class yunikonn : MonoBehaviour
{
	

	/// <summary>
	/// Moved only from Update, and only while muki is below 2; its isGrounded gates jumping, the up
	/// and down facings, and the stop when no key is held.
	/// </summary>
	private CharacterController controller;
	private Animator animator;			// Animatorへの参照
	/// <summary>
	/// oto1 to oto7 are taken by position from GetComponents in Start. In this file oto1 plays on
	/// restart, quit and death, oto3 on clear, oto4 on every jump, oto5 on a dash, oto6 on a big
	/// jump and oto7 at a goal inside a run.
	/// </summary>
	private AudioSource oto1;
	private AudioSource oto2;
	private AudioSource oto3;
	private AudioSource oto4;
	private AudioSource oto5;
	private AudioSource oto6;
	private AudioSource oto7;


	/// <summary>
	/// Local-space velocity: z is forward along the current facing and y is vertical. It is kept
	/// across frames, so gravity builds up in y until a jump or a death overwrites it.
	/// </summary>
	Vector3 moveDirection = Vector3.zero;


	/// <summary>
	/// Subtracted from moveDirection.y once per second of frame time.
	/// </summary>
	public float gravity;   //重力の強さです
	public float speedZ;    //横への移動最大速度です
	public float speedJump; //ジャンプ力です
	public GameObject effectPrefab;//ゆなこのハシルエフェクトのプレハブ
	public GameObject effectPrefab2;//ゆなこのジャンプエフェクトのプレハブ
	public GameObject effectPrefab3;//ゆなこがやられちゃった時のエフェクトのプレハブ
	public Vector3 effectRotation;//ゆなこのエフェクトの首をふる量

	public GameObject kuriaPanel;//クリアしたときに出てくるパネル
	public GameObject gaido;//クリアメニューのキー表示
	public GameObject gaido2;//All Playの最後のステージで代わりに出るキー表示
	public GameObject deru;//DLC特典（裏ワールド）を見つけたと示すもの

	public Text hai;
	public Text Texthigth;

	/// <summary>
	/// -1 and 1 face left and right and allow movement. 3 (up) and 2 (down) are set only on the
	/// ground; they turn the model and skip Move, jumping and dashing until left or right is
	/// pressed again.
	/// </summary>
	private float muki;//ゆなこの向き
	/// <summary>
	/// Holds the highest y reached since leaving the ground, so falling can be told apart from
	/// rising.
	/// </summary>
	private float Yiti;//Y座標の記録
	private float hasi;//走っている間は減速や方向転換を禁止するためのフラグ
	private float hasi2;//ダッシュの入力を覚えておき、走れるようになったら走らせるためのフラグ
	/// <summary>
	/// Each dash adds 1 and hasi3kesi subtracts 1 after 0.3 s, so overlapping dashes stack instead
	/// of resetting the window.
	/// </summary>
	private float hasi3;//ダッシュしてから0.3秒の間は1以上、その間のジャンプは大ジャンプ
	private int nidann;//二段ジャンプ可能判定
	private int jyannOK;//1のときだけジャンプ入力を受け付ける
	/// <summary>
	/// When 1, jyannpu uses the fixed 20 upward speed, whatever the other jump conditions are.
	/// </summary>
	private int haihai;//どっちのボタンでジャンプするか
	private float dai;//大ジャンプで上がっている間は1、ジャンプエフェクトを出す

	public float si;//やられたかクリアしたら1、操作と二度目のやられを止める
	/// <summary>
	/// Set to 1 in Start only on the fourth stage of a world during a sequential run. Kuria and
	/// Kuria2 read it to treat that stage as the last one.
	/// </summary>
	public static float rasu;

	/// <summary>
	/// duration is the stored best time in seconds; funn and byou are that time split into minutes
	/// and seconds for display.
	/// </summary>
	private int duration;//ハイスコアを計算する
	private int funn;//ハイスコアを計算する
	private int byou;//ハイスコアを計算する

	public static int sioto;//やられたら1、BGMがこれを見てやられた音を鳴らし0に戻す
	public static int kuria;//クリアか時間切れで1、音楽と時計を止める
	public static int kuria2;//クリアか時間切れのパネルが出たら1、操作を止めてメニューを受け付ける
	public static int kuriag;//ゴールにあたったら1、それからはやられない
	/// <summary>
	/// Best time read in Start, where 0 means no time has been stored yet. Kuria2 compares the
	/// finished time against it.
	/// </summary>
	public static int HiScore;

	/// <summary>
	/// Set to 1 by akirame and by Kuria just before it loads a fourth stage.
	/// </summary>
	public static int saisei;


	
	// Use this for initialization	スタート
	void Start ()
	{
		
		// Animatorコンポーネントを取得する
		controller = GetComponent<CharacterController>();
		animator = GetComponent<Animator>();
		// Sources are taken by index 0 to 6, so the object needs at least seven AudioSource
		// components in the intended order, or Start throws.
		var audioSources = GetComponents<AudioSource>();
		oto1 = audioSources[0];
		oto2 = audioSources[1];
		oto3 = audioSources[2];
		oto4 = audioSources[3];
		oto5 = audioSources[4];
		oto6 = audioSources[5];
		oto7 = audioSources[6];
		// The static flags keep their values across scene loads, so they are reset here each time
		// a stage starts.
		hasi = 0f;
		muki = 1f;
		si = 0f;
		kuria = 0;
		kuria2 = 0;
		kuriag = 0;
		rasu = 0f;


		// Each world's sequential-run test comes before that world's single-stage tests. For
		// example, with toosi 1 and playsuteji 0, Stage1-2 reads "ScoreA5" rather than "ScoreA2".
		// If no branch matches, duration stays 0.
		if(taitoru.toosi > 0 && BGM.playsuteji == 0){
			duration = PlayerPrefs.GetInt("ScoreA5",0);
			if(Application.loadedLevelName == "Stage1-4"){
				rasu = 1f;
			}
		}

		else if(Application.loadedLevelName == "Stage1-1"){
			duration = PlayerPrefs.GetInt("ScoreA1",0);
		}
		else if(Application.loadedLevelName == "Stage1-2"){
			duration = PlayerPrefs.GetInt("ScoreA2",0);
		}
		else if(Application.loadedLevelName == "Stage1-3"){
			duration = PlayerPrefs.GetInt("ScoreA3",0);
		}
		else if(Application.loadedLevelName == "Stage1-4"){
			duration = PlayerPrefs.GetInt("ScoreA4",0);
		}
		else if(taitoru.toosi > 0 && BGM.playsuteji == 1){
			duration = PlayerPrefs.GetInt("UraScoreA5",0);
			if(Application.loadedLevelName == "UraStage1-4"){
				rasu = 1f;
			}
		}
		else if(Application.loadedLevelName == "UraStage1-1"){
			duration = PlayerPrefs.GetInt("UraScoreA1",0);
		}
		else if(Application.loadedLevelName == "UraStage1-2"){
			duration = PlayerPrefs.GetInt("UraScoreA2",0);
		}
		else if(Application.loadedLevelName == "UraStage1-3"){
			duration = PlayerPrefs.GetInt("UraScoreA3",0);
		}
		else if(Application.loadedLevelName == "UraStage1-4"){
			duration = PlayerPrefs.GetInt("UraScoreA4",0);
		}
		else if(taitoru.toosi > 0 && BGM.playsuteji == 2){
			duration = PlayerPrefs.GetInt("ScoreB5",0);
			if(Application.loadedLevelName == "Stage2-4"){
				rasu = 1f;
			}
		}
		else if(Application.loadedLevelName == "Stage2-1"){
			duration = PlayerPrefs.GetInt("ScoreB1",0);
		}
		else if(Application.loadedLevelName == "Stage2-2"){
			duration = PlayerPrefs.GetInt("ScoreB2",0);
		}
		else if(Application.loadedLevelName == "Stage2-3"){
			duration = PlayerPrefs.GetInt("ScoreB3",0);
		}
		else if(Application.loadedLevelName == "Stage2-4"){
			duration = PlayerPrefs.GetInt("ScoreB4",0);
		}
		else if(taitoru.toosi > 0 && BGM.playsuteji == 3){
			duration = PlayerPrefs.GetInt("UraScoreB5",0);
			if(Application.loadedLevelName == "UraStage2-4"){
				rasu = 1f;
			}
		}
		else if(Application.loadedLevelName == "UraStage2-1"){
			duration = PlayerPrefs.GetInt("UraScoreB1",0);
		}
		else if(Application.loadedLevelName == "UraStage2-2"){
			duration = PlayerPrefs.GetInt("UraScoreB2",0);
		}
		else if(Application.loadedLevelName == "UraStage2-3"){
			duration = PlayerPrefs.GetInt("UraScoreB3",0);
		}
		else if(Application.loadedLevelName == "UraStage2-4"){
			duration = PlayerPrefs.GetInt("UraScoreB4",0);
		}
		else if(taitoru.toosi > 0 && BGM.playsuteji == 4){
			duration = PlayerPrefs.GetInt("ScoreC5",0);
			if(Application.loadedLevelName == "Stage3-4"){
				rasu = 1f;
			}
		}
		else if(Application.loadedLevelName == "Stage3-1"){
			duration = PlayerPrefs.GetInt("ScoreC1",0);
		}
		else if(Application.loadedLevelName == "Stage3-2"){
			duration = PlayerPrefs.GetInt("ScoreC2",0);
		}
		else if(Application.loadedLevelName == "Stage3-3"){
			duration = PlayerPrefs.GetInt("ScoreC3",0);
		}
		else if(Application.loadedLevelName == "Stage3-4"){
			duration = PlayerPrefs.GetInt("ScoreC4",0);
		}
		else if(taitoru.toosi > 0 && BGM.playsuteji == 5){
			duration = PlayerPrefs.GetInt("UraScoreC5",0);
			if(Application.loadedLevelName == "UraStage3-4"){
				rasu = 1f;
			}
		}
		else if(Application.loadedLevelName == "UraStage3-1"){
			duration = PlayerPrefs.GetInt("UraScoreC1",0);
		}
		else if(Application.loadedLevelName == "UraStage3-2"){
			duration = PlayerPrefs.GetInt("UraScoreC2",0);
		}
		else if(Application.loadedLevelName == "UraStage3-3"){
			duration = PlayerPrefs.GetInt("UraScoreC3",0);
		}
		else if(Application.loadedLevelName == "UraStage3-4"){
			duration = PlayerPrefs.GetInt("UraScoreC4",0);
		}
			
		// Published so that Kuria2 compares against the same key that will be overwritten.
		HiScore = duration; 
		//時間を分と秒を分ける
		if( 60 <= duration ){
			funn = duration / 60;
			byou = duration - funn * 60;
		}
		else{
			byou = duration;
		}

		//分と秒を分けたのを、合わせて文字にする
		string timeText = string.Empty;
		// Pads each part to two digits, so 2 and 5 are shown as "02:05".
		if( funn < 10 ){
			timeText += "0";	
		}
		timeText += funn + ":";
		if( byou < 10 ){
			timeText += "0";	
		}
		timeText = "Hight Score "+ timeText + byou;
		hai.text = timeText;
	}
	
	// Update is called once per frame
	void Update ()
	{

		// Once Kuria2 has shown the clear panel, all player input and movement stop here.
		if(kuria2 == 1){
			return;
		}

		// Disabling the component stops Update from reading the key again. The pending Invoke
		// still fires on a disabled component, after the sound has had 0.4 s to play.
		if (Input.GetKeyDown ("escape") || Input.GetButtonDown("Fire7")) {
			oto1.Play ();
			enabled = false;
			Invoke("Restart", 0.4f);
		}
		if (Input.GetKeyDown ("backspace") || Input.GetButtonDown("Fire8")) {
			oto1.Play ();
			enabled = false;
			Invoke("akirame", 0.4f);
		}
		// Resets the peak on the ground and raises it while climbing. Once descent starts, the
		// big-jump flag is cleared, which stops the jump effect.
		if(controller.isGrounded){
			Yiti = this.transform.position.y;
		}
		else if(this.transform.position.y > Yiti){
			Yiti = this.transform.position.y;
		}
		else{
			dai = 0f;
		}


		// jump2 turns on as soon as the character is below its peak, that is, while falling.
		animator.SetBool ("jump2", Yiti > this.transform.position.y); 

		if (controller.isGrounded && BGM.taipu == 1 && nidann == 2){
		}

		if (controller.isGrounded && BGM.taipu == 1 && nidann == 1){
		}

		// A jump is accepted only while alive, on the ground and facing sideways.
		if(si == 1f){
				jyannOK = 0;
		}
		else if (controller.isGrounded && muki < 2f){
			jyannOK = 1;
			
		}
		else if (BGM.taipu == 1 && nidann == 1
		         ){
		
		}
		else {
			jyannOK = 0;
		}
		// Clearing dai on the ground ends the big-jump effect from the previous jump.
		if(jyannOK == 1){
			dai = 0f;
			// kiisuta swaps the two button groups. With 0, Z or space jumps and X or shift gives
			// the high jump. With 1, X or shift jumps and Z or space gives the high jump. The high
			// jump is offered only when BGM.taipu is 1.
			if(PlayerPrefs.GetInt("kiisuta",0) == 0){
				if (Input.GetKeyDown ("z") || Input.GetKeyDown("space") || Input.GetButtonDown("Fire2") || Input.GetButtonDown("Fire3")) {
					haihai = 0;
					jyannpu();
				}
	//Xじゃなくて左右のシフトキーもOKにしてみた 順番も気にするな
				else if (Input.GetKeyDown ("x") || Input.GetKeyDown("right shift") || Input.GetKeyDown("left shift") || Input.GetButtonDown("Fire1") || Input.GetButtonDown("Fire4")){ 
					if (BGM.taipu == 1){
						haihai = 1;
						jyannpu();
					}
				}
				
			}
			else if(PlayerPrefs.GetInt ("kiisuta", 0) == 1){
				if (Input.GetKeyDown ("x") || Input.GetKeyDown("right shift") || Input.GetKeyDown("left shift") || Input.GetButtonDown("Fire1") || Input.GetButtonDown("Fire4")) {
					if (BGM.taipu == 1){
						haihai = 0;
						jyannpu();
					}

					else{
						haihai = 0;
						jyannpu();
					}
				}
				else if (Input.GetKeyDown ("z") || Input.GetKeyDown("space") || Input.GetButtonDown("Fire2") || Input.GetButtonDown("Fire3")){
					if (BGM.taipu == 1){
						haihai = 1;
						jyannpu();
					}
				}
			}
		}
		// While dead or dashing, left and right input is ignored, so a dash keeps its speed and
		// direction until yame.
		if(si == 1f){
			
		}
		else if (hasi == 1f
		         ){

		}
		else if (Input.GetKey ("left") && Input.GetKey ("right")) {	
			   // Holding both arrows forces a stop instead of letting either branch win.
			   moveDirection.z = 0; //よくわからないバグ解消させる為の苦肉の策
		}
		else if (Input.GetKey ("left") || Input.GetKey ("a") || Input.GetAxis("axis3") <= -1 || Input.GetAxis ("6thaxis") <= -0.3) {
			muki = -1f;
			moveDirection.z = Input.GetAxis ("Horizontal") * speedZ * muki;	
			}
			
		else if (Input.GetKey ("right") || Input.GetKey("d") || Input.GetAxis("axis3") >= 1 || Input.GetAxis ("6thaxis") >= 0.3) {
				muki = 1f;
			moveDirection.z = Input.GetAxis ("Horizontal") * speedZ * muki;
		}
		else if (Input.GetKey("up") || Input.GetAxis("axis4") <= -1 || Input.GetAxis("7thaxis") <= -1 || Input.GetKey("w")){
			if (controller.isGrounded){
					muki = 3f;
			}
		}
		else if (Input.GetKey("down") || Input.GetAxis("axis4") >= 1 || Input.GetAxis("7thaxis") >= 1 || Input.GetKey("s")){
			if (controller.isGrounded){
				muki = 2f;
			}
		}
		else if (controller.isGrounded && hasi == 0f){
			moveDirection.z = 0;	 //何も押していなければ地上で止まる
		}
		else if(hasi == 0){
			moveDirection.z = 0;
		}
		// A dash press is first stored in hasi2. On later frames, the else branch starts hasiru
		// once hasi is 0, so a press made during a dash fires when the dash ends. hasiru runs only
		// while BGM.taipu is 0.
		if(muki < 2f && hasi2 == 0f && si == 0f){
			if(PlayerPrefs.GetInt ("kiisuta", 0) == 1){
				if (Input.GetKeyDown ("z") || Input.GetKeyDown("space") || Input.GetButtonDown("Fire2") || Input.GetButtonDown("Fire3")) {
					hasi2 = 1f;
				}
			}
			else if(PlayerPrefs.GetInt("kiisuta", 0) == 0){
				if (Input.GetKeyDown ("x") || Input.GetKeyDown("right shift") || Input.GetKeyDown("left shift") || Input.GetButtonDown("Fire1") || Input.GetButtonDown("Fire4")) {
					hasi2 = 1f;
				}
			}
		}

		else if(muki < 2f && hasi == 0f && si == 0f){
			if(PlayerPrefs.GetInt ("kiisuta", 0) == 1){
				if (Input.GetKeyDown ("z") || Input.GetKeyDown("space") || Input.GetButtonDown("Fire2") || Input.GetButtonDown("Fire3") || hasi2 == 1f) {
					if(BGM.taipu == 0){
						hasiru();
					}
				}
			}
			else if(PlayerPrefs.GetInt("kiisuta", 0) == 0){
				if (Input.GetKeyDown ("x") || Input.GetKeyDown("right shift") || Input.GetKeyDown("left shift") || Input.GetButtonDown("Fire1") || Input.GetButtonDown("Fire4") || hasi2 == 1f ){
					if(BGM.taipu == 0){
						hasiru();
					}
				}
			}
		}
		// Facing follows muki: 1 gives 90°, -1 gives -90°, 3 gives 0° and 2 gives 180°. A dead or
		// cleared character keeps its last rotation.
		if(si == 1f){			
			
		}
		else if(muki == 2f){
			transform.rotation = Quaternion.Euler(0, 180, 0); 
		}
		else if(muki == 3f){
			transform.rotation = Quaternion.Euler(0, 0f, 0); 
		}
		else if(muki == 1f){
			transform.rotation = Quaternion.Euler(0, 90, 0); 
		}
		else{
			transform.rotation = Quaternion.Euler(0, -90, 0); 
		}
		
		// Gravity accumulates every frame, so fall speed grows until a jump sets y directly.
		moveDirection.y -= gravity * Time.deltaTime;
		
		if(muki < 2f){
			// Converts the local velocity to world space using the current facing, so positive z
			// always moves the way the model faces.
			Vector3 globalDirection = transform.TransformDirection(moveDirection);

			controller.Move( globalDirection *  Time.deltaTime);
		}
		// z is positive whenever the character moves either way, so this also covers leftward
		// running.
		animator.SetBool ("run", moveDirection.z > 0);

		// Spawns one effect per frame for the whole dash, or while a big jump is still rising.
		if (hasi == 1f){
			Instantiate (effectPrefab, transform.position, Quaternion.Euler(effectRotation));
		}
		else if(dai == 1f){
			Instantiate (effectPrefab2, transform.position, Quaternion.Euler(effectRotation));			
		}
	}

	/// <summary>
	/// Chooses the launch speed in order: a high-jump press gives 20, a jump within 0.3 s of a dash
	/// with taipu 0 gives 18, and anything else gives speedJump. The two big cases also play oto6
	/// and set dai for the effect.
	/// </summary>
	void jyannpu(){
		oto4.Play ();
		if(haihai == 1){
			oto6.Play ();
			moveDirection.y = 20f;	
			dai = 1f;
		}
		else if (hasi3 >= 1f && BGM.taipu == 0){
			oto6.Play ();
			moveDirection.y = 18f;	
			dai = 1f;
		}
		else{
			moveDirection.y = speedJump;	
		}
		animator.SetTrigger ("jump");
		if(nidann == 0){			
		}
		else if(nidann == 1){
		}
	}

	/// <summary>
	/// Clears the buffered press, sets forward speed (17, or 12 when taipu is 1) and locks steering
	/// through hasi. yame stops the dash after 0.15 s, about 2.55 units at 17. The big-jump window
	/// closes after 0.3 s.
	/// </summary>
	void hasiru(){
		hasi2 = 0f;
		oto5.Play ();
		Instantiate (effectPrefab, transform.position, Quaternion.Euler(effectRotation));
		if(BGM.taipu == 1){
			moveDirection.z = 12f;
		}
		
		else{
			moveDirection.z = 17f;
		}
		hasi = 1f;
		hasi3 = hasi3 + 1f;
		Invoke ("yame", 0.15f);
		Invoke ("hasi3kesi", 0.3f);
		//自分の向き方向に向けて力を与える
	}
	void LastUpdate(){
		
	}
	/// <summary>
	/// Ends the dash. Zeroing z means the character stops rather than keeps dash speed.
	/// </summary>
	void yame(){
		hasi = 0f;
		moveDirection.z = 0f;
	}
	void hasi3kesi(){
		hasi3 = hasi3 - 1f;
	}
	//何かにぶつかったら
	void OnControllerColliderHit(ControllerColliderHit hit){ 
		// A death counts only once (si) and never after the goal was touched (kuriag). It gives a
		// 10 upward bounce, raises sioto and reloads 0.3 s later.
		if(hit.gameObject.tag =="aka" && si == 0 && kuriag == 0){ 
			oto4.Stop();
			oto1.Play ();
			animator.SetTrigger ("sibou");
 		Instantiate (effectPrefab3, transform.position, Quaternion.Euler(effectRotation));
			si = 1f;
			moveDirection.y = 10f;
			sioto = 1;
			// Restart reloads the current scene: the listed stages and the final else load the
			// same scene.
			Invoke("Restart", 0.3f);
			}
		}

		void Restart () {
		// Copies the timer's Score into taitoru.timekei before the scene reloads.
		taitoru.timekei = jikann.Score;
		if(Application.loadedLevelName == "Stage1-1"){

			SceneManager.LoadScene("Stage1-1");

		} 
		else if(Application.loadedLevelName == "Stage1-2"){

			SceneManager.LoadScene("Stage1-2");

		} 
		else if(Application.loadedLevelName == "Stage1-3"){

			SceneManager.LoadScene("Stage1-3");

		} 
		else if(Application.loadedLevelName == "Stage1-4"){

			SceneManager.LoadScene("Stage1-4");
		}
		else {
			SceneManager.LoadScene(Application.loadedLevelName);
		}
	}
		/// <summary>
		/// Clears both clear flags and raises saisei before handing control to BGM.sutesere.
		/// </summary>
		void akirame () {
		saisei = 1;
		kuria = 0;
		kuria2 = 0;
		BGM.sutesere();
	}
	


	//ゴールに当たったら
	void OnTriggerEnter(Collider other){ 
		// Touching the goal forces a 15 forward run with steering locked and sets kuriag so
		// hazards no longer kill. Kuria follows 0.2 s later. oto7 plays only on non-final stages
		// of a run.
		if (other.gameObject.tag =="goru" && si == 0){ 	
			if(taitoru.toosi > 0 && rasu == 0f){

				oto7.Play();
			}
			moveDirection.z = 15f;
			hasi = 1f;
			kuriag = 1;
			Invoke ("Kuria", 0.2f);
		}
		else if (other.gameObject.tag =="aka" && si == 0 && kuriag == 0) {
			oto4.Stop();
			oto1.Play ();
			animator.SetTrigger ("sibou");
			Instantiate (effectPrefab3, transform.position, Quaternion.Euler(effectRotation));
			si = 1f;
			moveDirection.y = 10f;
			sioto = 1;
			Invoke("Restart", 0.3f);
		}
	}
	/// <summary>
	/// Setting muki to 2 and si to 1 stops movement and input. In a run, every stage except the
	/// last records the time and loads the next stage, and saisei is raised before each fourth
	/// stage.
	/// </summary>
	void Kuria(){
		oto3.Play();
		muki = 2;
		si = 1;
		hasi = 0;
		// On the run's last stage, timekei is left unchanged.
		if(taitoru.toosi > 0){
			if(rasu == 1f){
			}
			else{
				taitoru.timekei = jikann.Score;
			}
			if(Application.loadedLevelName == "Stage1-1"){
				
				SceneManager.LoadScene("Stage1-2");
				
			} 
			else if(Application.loadedLevelName == "Stage1-2"){
				
				SceneManager.LoadScene("Stage1-3");
				
			} 
			else if(Application.loadedLevelName == "Stage1-3"){
				saisei = 1;
				SceneManager.LoadScene("Stage1-4");
				
			} 
			else if(Application.loadedLevelName == "UraStage1-1"){
				
				SceneManager.LoadScene("UraStage1-2");
				
			} 
			else if(Application.loadedLevelName == "UraStage1-2"){
				
				SceneManager.LoadScene("UraStage1-3");
				
			} 
			else if(Application.loadedLevelName == "UraStage1-3"){
				saisei = 1;
				SceneManager.LoadScene("UraStage1-4");
				
			} 
			else if(Application.loadedLevelName == "Stage2-1"){
				
				SceneManager.LoadScene("Stage2-2");
				
			} 
			else if(Application.loadedLevelName == "Stage2-2"){
				
				SceneManager.LoadScene("Stage2-3");
				
			} 
			else if(Application.loadedLevelName == "Stage2-3"){
				saisei = 1;
				SceneManager.LoadScene("Stage2-4");
				
			} 
			
			else if(Application.loadedLevelName == "UraStage2-1"){
				
				SceneManager.LoadScene("UraStage2-2");
				
			} 
			else if(Application.loadedLevelName == "UraStage2-2"){
				
				SceneManager.LoadScene("UraStage2-3");
				
			} 
			else if(Application.loadedLevelName == "UraStage2-3"){
				saisei = 1;
				SceneManager.LoadScene("UraStage2-4");
				
			} 
			else if(Application.loadedLevelName == "Stage3-1"){
				
				SceneManager.LoadScene("Stage3-2");
				
			} 
			else if(Application.loadedLevelName == "Stage3-2"){
				
				SceneManager.LoadScene("Stage3-3");
				
			} 
			else if(Application.loadedLevelName == "Stage3-3"){
				saisei = 1;
				SceneManager.LoadScene("Stage3-4");
				
			} 
			
			else if(Application.loadedLevelName == "UraStage3-1"){
				
				SceneManager.LoadScene("UraStage3-2");
				
			} 
			else if(Application.loadedLevelName == "UraStage3-2"){
				
				SceneManager.LoadScene("UraStage3-3");
				
			} 
			else if(Application.loadedLevelName == "UraStage3-3"){
				saisei = 1;
				SceneManager.LoadScene("UraStage3-4");
				
			} 
		}
		// kuria is set in every case; the pose and the panel timer follow.
		kuria = 1;
		// Outside a run, or on its last stage, the character turns to face the camera and plays
		// the clear animation.
		if(taitoru.toosi < 1 || rasu == 1f){
			transform.rotation = Quaternion.Euler(0, 180, 0); 
		animator.SetTrigger("kuria");
		}
		Invoke ("Kuria2", 1.3f);
	}
	/// <summary>
	/// Shows the clear panel. On a run's last stage, it swaps the key guide and reveals deru the
	/// first time each world's flag is still 0, then stores 1 so it shows only once.
	/// </summary>
	void Kuria2(){
		kuriaPanel.SetActive(true);
		if(taitoru.toosi > 0 && rasu == 1f){
			gaido.SetActive(false);
			gaido2.SetActive(true);
			if(Application.loadedLevelName == "Stage1-4" && PlayerPrefs.GetInt("ura1deru",0) == 0){
				deru.SetActive(true);
			PlayerPrefs.SetInt ("ura1deru", 1);
			}
			else if(Application.loadedLevelName == "Stage2-4" && PlayerPrefs.GetInt("ura2deru",0) == 0){
				deru.SetActive(true);
				PlayerPrefs.SetInt ("ura2deru", 1);
			}
			else if(Application.loadedLevelName == "Stage3-4" && PlayerPrefs.GetInt("ura3deru",0) == 0){
				deru.SetActive(true);
				PlayerPrefs.SetInt ("ura3deru", 1);
			}

		}
		
		// A lower time, or no stored time, counts as a record. It is saved under the same key
		// Start read: for example, with HiScore 95 and Score 88, 88 is saved. The fourth stage of
		// a run writes the "5" key.
		if(HiScore > jikann.Score || HiScore == 0){
			Texthigth.text = "Higeh Score!";
			if(taitoru.toosi > 0 && Application.loadedLevelName == "Stage1-4"){
				PlayerPrefs.SetInt ("ScoreA5", jikann.Score);
			}
			else if(Application.loadedLevelName == "Stage1-1"){
				PlayerPrefs.SetInt ("ScoreA1", jikann.Score);
			}

			else if(Application.loadedLevelName == "Stage1-2"){
				PlayerPrefs.SetInt ("ScoreA2", jikann.Score);
			}

			else if(Application.loadedLevelName == "Stage1-3"){
				PlayerPrefs.SetInt ("ScoreA3", jikann.Score);
			}

			else if(Application.loadedLevelName == "Stage1-4"){
				PlayerPrefs.SetInt ("ScoreA4", jikann.Score);
			}

			else if(taitoru.toosi > 0 && Application.loadedLevelName == "UraStage1-4"){
				PlayerPrefs.SetInt ("UraScoreA5", jikann.Score);
			}
			else if(Application.loadedLevelName == "UraStage1-1"){
				PlayerPrefs.SetInt ("UraScoreA1", jikann.Score);
			}

			else if(Application.loadedLevelName == "UraStage1-2"){
				PlayerPrefs.SetInt ("UraScoreA2", jikann.Score);
			}

			else if(Application.loadedLevelName == "UraStage1-3"){
				PlayerPrefs.SetInt ("UraScoreA3", jikann.Score);
			}

			else if(Application.loadedLevelName == "UraStage1-4"){
				PlayerPrefs.SetInt ("UraScoreA4", jikann.Score);
			}

			else if(taitoru.toosi > 0 && Application.loadedLevelName == "Stage2-4"){
				PlayerPrefs.SetInt ("ScoreB5", jikann.Score);
			}
			else if(Application.loadedLevelName == "Stage2-1"){
				PlayerPrefs.SetInt ("ScoreB1", jikann.Score);
			}
			
			else if(Application.loadedLevelName == "Stage2-2"){
				PlayerPrefs.SetInt ("ScoreB2", jikann.Score);
			}
			
			else if(Application.loadedLevelName == "Stage2-3"){
				PlayerPrefs.SetInt ("ScoreB3", jikann.Score);
			}
			
			else if(Application.loadedLevelName == "Stage2-4"){
				PlayerPrefs.SetInt ("ScoreB4", jikann.Score);
			}
			
			else if(taitoru.toosi > 0 && Application.loadedLevelName == "UraStage2-4"){
				PlayerPrefs.SetInt ("UraScoreB5", jikann.Score);
			}
			else if(Application.loadedLevelName == "UraStage2-1"){
				PlayerPrefs.SetInt ("UraScoreB1", jikann.Score);
			}
			
			else if(Application.loadedLevelName == "UraStage2-2"){
				PlayerPrefs.SetInt ("UraScoreB2", jikann.Score);
			}
			
			else if(Application.loadedLevelName == "UraStage2-3"){
				PlayerPrefs.SetInt ("UraScoreB3", jikann.Score);
			}
			
			else if(Application.loadedLevelName == "UraStage2-4"){
				PlayerPrefs.SetInt ("UraScoreB4", jikann.Score);
			}

			else if(taitoru.toosi > 0 && Application.loadedLevelName == "Stage3-4"){
				PlayerPrefs.SetInt ("ScoreC5", jikann.Score);
			}
			else if(Application.loadedLevelName == "Stage3-1"){
				PlayerPrefs.SetInt ("ScoreC1", jikann.Score);
			}
			
			else if(Application.loadedLevelName == "Stage3-2"){
				PlayerPrefs.SetInt ("ScoreC2", jikann.Score);
			}
			
			else if(Application.loadedLevelName == "Stage3-3"){
				PlayerPrefs.SetInt ("ScoreC3", jikann.Score);
			}
			
			else if(Application.loadedLevelName == "Stage3-4"){
				PlayerPrefs.SetInt ("ScoreC4", jikann.Score);
			}
			
			else if(taitoru.toosi > 0 && Application.loadedLevelName == "UraStage3-4"){
				PlayerPrefs.SetInt ("UraScoreC5", jikann.Score);
			}
			else if(Application.loadedLevelName == "UraStage3-1"){
				PlayerPrefs.SetInt ("UraScoreC1", jikann.Score);
			}
			
			else if(Application.loadedLevelName == "UraStage3-2"){
				PlayerPrefs.SetInt ("UraScoreC2", jikann.Score);
			}
			
			else if(Application.loadedLevelName == "UraStage3-3"){
				PlayerPrefs.SetInt ("UraScoreC3", jikann.Score);
			}
			
			else if(Application.loadedLevelName == "UraStage3-4"){
				PlayerPrefs.SetInt ("UraScoreC4", jikann.Score);
			}
		}
		else{
			Texthigth.text = string.Empty;
		}
		// Stops Update; from here only the clear menu responds.
		kuria2 = 1;
	}
}
