/*
 * Keeps one sound-and-menu object alive across scenes. Start gathers nine AudioSources by
 * component order and sets the static biji, so any later copy destroys itself. Each frame, Update
 * reads flags on yunikonn: it stops music on saisei or kuria, plays a one-shot on sioto, and
 * otherwise starts the track for the loaded scene's name once per muonn request. While kuria2 is
 * set and nothing is chosen, a direction press stores a choice in senntaku and calls mojikesi.
 * That flashes one text object, hides it 0.4 s later, and after another 0.1 s mojikesi3 retries,
 * advances, shares or returns to the stage menu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
public class BGM : MonoBehaviour {


	/// <summary>
	/// text1 to text4 flash as feedback for a choice; in mojikesi, choice 1 shows text2 and choice
	/// 2 shows text1.
	/// </summary>
	public GameObject text1;

	public GameObject text2;
	public GameObject text3;
	public GameObject text4;
	
	/// <summary>
	/// Static, so it outlives scene loads; once it is 1, every later BGM instance destroys itself
	/// in Start and the first one keeps playing.
	/// </summary>
	public static int biji;
	
	/// <summary>
	/// Current menu choice: 0 none, 1 retry, 2 next stage, 3 share, 4 stage menu. While it is
	/// non-zero, Update takes no new choice until mojikesi3 puts it back to 0.
	/// </summary>
	public static int senntaku ;

	/// <summary>
	/// Character name used in the share text, set from taipu; if taipu is neither 0 nor 1 it keeps
	/// its previous value.
	/// </summary>
	private string label;
	



	
	/// <summary>
	/// Set to 1 to ask for the scene's track; Update drops it to 0 as soon as it starts one, so the
	/// track starts once rather than every frame.
	/// </summary>
	private float muonn;









	
	/// <summary>
	/// Selects the stage-select scene sutesere loads, 0 to 5; mojikesi3 sets 2 or 4 when leaving
	/// Stage1-4 or Stage2-4, and odd values choose the share text with the variant marker.
	/// </summary>
	public static int playsuteji;
	/// <summary>
	/// Chooses how the share page opens: 0 evaluates window.open in the hosting page, 1 calls
	/// Application.OpenURL; Start sets it to 1.
	/// </summary>
	public static int bann;
	public static int taipu;
	/// <summary>
	/// When true, Start marks this object to survive scene loads.
	/// </summary>
	public bool DontDestroyEnabled = true;
	
	void Start(){

		bann = 1;

		// The sources are indexed by their order on the object, so at least nine AudioSource
		// components are needed and their order fixes which clip each oto field plays.
		AudioSource[] audioSources = GetComponents<AudioSource>();  
		oto1 = audioSources[0];
		oto2 = audioSources[1];
		oto3 = audioSources[2];
		oto4 = audioSources[3];
		oto5 = audioSources[4];
		oto6 = audioSources[5];
		oto7 = audioSources[6];
		oto8 = audioSources[7];
		oto9 = audioSources[8];
		
		
		// Asks for the scene track on the first Update.
		muonn = 1f;
		
		senntaku = 0;
		
		
		// A second instance that comes with a newly loaded scene finds biji already 1 and removes
		// itself.
		if(biji == 1){
			
			Destroy(gameObject);
			
		}else{
			
			biji = 1;
			
		}
		
		if(DontDestroyEnabled){
			// Passing the component keeps its whole GameObject across loads.
			DontDestroyOnLoad(this);
		}
	}
	/// <summary>
	/// Roles follow Update's scene table: oto1 title and stage-select scenes, oto5 Stage1-1 to 1-3,
	/// oto8 world 2, oto9 world 3, oto7 every UraStage x-1 to x-3, oto4 every x-4 stage; oto2 plays
	/// on sioto, oto6 on a menu choice.
	/// </summary>
	private AudioSource oto1;
	private AudioSource oto2;
	private AudioSource oto3;
	private AudioSource oto4;
	private AudioSource oto5;
	private AudioSource oto6;
	private AudioSource oto7;
	private AudioSource oto8;
	private AudioSource oto9;
	
	void Update () {
		
		
		
		
		
		
		
		// Restart request: every track stops and muonn is raised. If kuria is 0, the muonn branch
		// below starts the scene track again in this same Update. For example, saisei 1 and kuria
		// 0 in Stage2-2 stops all tracks, then plays oto8.
		if(yunikonn.saisei == 1){
			
			yunikonn.saisei = 0;
			
			
			
			
			oto1.Stop();
			
			oto4.Stop();
			
			
			
			
			oto5.Stop();
			
			oto7.Stop();
			
			
			
			
			oto8.Stop();
			
			oto9.Stop();
			
			
			
			
			
			
			muonn = 1f;
		}
		
		
		
		
		// One-shot request; clearing the flag keeps the sound from replaying every frame.
		if(yunikonn.sioto == 1){
			
			
			
			oto2.Play();
			
			
			yunikonn.sioto = 0;
			
		}
		
		
		// While kuria stays 1, every frame stops the music and holds muonn at 1, so the frame
		// kuria returns to 0 the else branch starts the scene track again.
		if(yunikonn.kuria == 1){
			
			
			
			oto1.Stop();
			
			oto4.Stop();
			
			
			
			
			oto5.Stop();
			
			oto7.Stop();
			
			
			
			
			oto8.Stop();
			
			oto9.Stop();
			
			
			
			muonn = 1f;
		}else if (muonn == 1f) {
			
			// Cleared before the track is chosen, so this runs once per request; a scene missing
			// from the list plays nothing and still clears it.
			muonn = 0f;



			if (Application.loadedLevelName == "taitoru") {
				
				oto1.Play(); 
			} 
			else if (Application.loadedLevelName == "StageA" || Application.loadedLevelName == "StageAura" || Application.loadedLevelName == "StageB" || Application.loadedLevelName == "StageBura" || Application.loadedLevelName == "StageC" || Application.loadedLevelName == "StageCura") {
				
				// All six stage-select scenes share the title track.
				oto1.Play();
				
			}
			else if (Application.loadedLevelName == "Stage1-1") {
				
				oto5.Play();
				
			}else if (Application.loadedLevelName == "Stage1-2") {
				
				oto5.Play();
				
			}else if (Application.loadedLevelName == "Stage1-3") {
				
				oto5.Play();
				
			}else if (Application.loadedLevelName == "Stage1-4") {
				
				// Every x-4 stage, normal or Ura, plays oto4.
				oto4.Play();
				
			}else if (Application.loadedLevelName == "UraStage1-1") {
				
				oto7.Play();
				
			}else if (Application.loadedLevelName == "UraStage1-2") {
				
				oto7.Play();
				
			}else if (Application.loadedLevelName == "UraStage1-3") {
				
				oto7.Play();
				
			}else if (Application.loadedLevelName == "UraStage1-4") {
				
				oto4.Play();
				
			}else if (Application.loadedLevelName == "Stage2-1") {
				
				oto8.Play();
				
			}else if (Application.loadedLevelName == "Stage2-2") {
				
				oto8.Play();
				
			}else if (Application.loadedLevelName == "Stage2-3") {
				
				oto8.Play();
				
			}else if (Application.loadedLevelName == "Stage2-4") {
				
				oto4.Play();
				
			}else if (Application.loadedLevelName == "UraStage2-1") {
				
				oto7.Play();
				
			}else if (Application.loadedLevelName == "UraStage2-2") {
				
				oto7.Play();
				
			}else if (Application.loadedLevelName == "UraStage2-3") {
				
				oto7.Play();
				
			}else if (Application.loadedLevelName == "UraStage2-4") {
				
				oto4.Play();
				
			}else if (Application.loadedLevelName == "Stage3-1") {
				
				oto9.Play();
				
			}else if (Application.loadedLevelName == "Stage3-2") {
				
				oto9.Play();
				
			}else if (Application.loadedLevelName == "Stage3-3") {
				
				oto9.Play();
				
			}else if (Application.loadedLevelName == "Stage3-4") {
				
				oto4.Play();
				
			}else if (Application.loadedLevelName == "UraStage3-1") {
				
				oto7.Play();
				
			}else if (Application.loadedLevelName == "UraStage3-2") {
				
				oto7.Play();
				
			}else if (Application.loadedLevelName == "UraStage3-3") {
				
				oto7.Play();
				
			}else if (Application.loadedLevelName == "UraStage3-4") {
				
				oto4.Play();
				
			}
		}
		
		// Input is read only while kuria2 is 1 and no choice is pending, so only the first press
		// after the menu opens counts.
		if(yunikonn.kuria2 == 1 && senntaku == 0){
			
			
			
			
			
			
			// Left and right use GetKey and full-tilt axis tests that stay true while held, but
			// the senntaku check above lets only the first frame through. An axis value of -1 or 1
			// means full deflection.
			if(Input.GetKey("left") || Input.GetAxis ("axis3") <= -1 || Input.GetAxis ("6thaxis") <= -1 || Input.GetKeyDown("a")){
				
				
				
				// Retry and next stage are taken only when yunikonn.rasu is 0; up and down are
				// taken regardless.
				if(yunikonn.rasu == 0){
					
					oto6.Play();


					senntaku = 1;
					
					
					mojikesi();
					
				}
				
				
				
			}else if(Input.GetKey("right") || Input.GetAxis ("axis3") >= 1 || Input.GetAxis ("6thaxis") >= 1 || Input.GetKeyDown("d")){
				
				
				
				if(yunikonn.rasu == 0){
					
					oto6.Play();

					senntaku = 2;
					
					mojikesi();
					
				}
				
				
				
				
				
				
				
			}else if(Input.GetKeyDown("up") || Input.GetAxis ("axis4") <= -1 || Input.GetAxis ("7thaxis") <= -1 || Input.GetKeyDown("w")){
				
				
				
				oto6.Play();
				
				senntaku = 3;
				
				mojikesi();
				
			}else if(Input.GetKey("down") || Input.GetAxis ("axis4") >= 1 || Input.GetAxis ("7thaxis") >= 1 || Input.GetKeyDown("s")){
				
				
				
				oto6.Play();
				
				senntaku = 4;
				
				mojikesi();
				
			}
			
			
			
		}
		
		
		
	}
	
	/// <summary>
	/// First step of the choice sequence: shows the text object for senntaku, then schedules
	/// mojikesi2.
	/// </summary>
	public void mojikesi(){
		
		if(senntaku == 1){
			
			text2.SetActive(true);
			
			
		}
		
		if(senntaku == 2){
			
			text1.SetActive(true);
			
			
		}
		if(senntaku == 3){
			
			text3.SetActive(true);
			
			
		}
		
		if(senntaku == 4){
			
			text4.SetActive(true);
			
			
		}
		
		
		
		
		
		// Invoke finds the method by name, so renaming mojikesi2 breaks the chain without a
		// compile error.
		Invoke ("mojikesi2", 0.4f);
	}
	
	
	
	
	/// <summary>
	/// Hides the same text object, still keyed on senntaku, which Update leaves unchanged during
	/// the delay, then schedules mojikesi3.
	/// </summary>
	public void mojikesi2(){
		
		
		
		
		
		
		if(senntaku == 1){
			
			text2.SetActive(false);
			
			
		}
		
		if(senntaku == 2){
			
			text1.SetActive(false);
			
			
		}
		if(senntaku == 3){
			
			text3.SetActive(false);
			
			
		}
		
		if(senntaku == 4){
			
			text4.SetActive(false);
			
			
		}
		
		
		Invoke ("mojikesi3", 0.1f);
	}
	
 	/// <summary>
 	/// Acts on the choice, then clears senntaku. SceneManager.LoadScene completes in a later frame,
 	/// so the reset at the end still runs after a load is requested.
 	/// </summary>
 	public void mojikesi3(){
		
		
		if(senntaku == 1){
			
			//-------ゲームオーバーの時はやり直す--------
			
			senntaku = 0;
			

			
			// Every retry case, named or fallback, reloads the current scene by name.
			if (Application.loadedLevelName == "Stage1-1") {

				SceneManager.LoadScene ("Stage1-1");

			}else if (Application.loadedLevelName == "Stage1-2") {
				
				SceneManager.LoadScene ("Stage1-2");
				
			}else if (Application.loadedLevelName == "Stage1-3") {
				
				SceneManager.LoadScene ("Stage1-3");
				
			}else if (Application.loadedLevelName == "Stage1-4") {
				
				SceneManager.LoadScene ("Stage1-4");
				
			}else{
				
				SceneManager.LoadScene (Application.loadedLevelName);
				
			}
			
			
			
			
		}else if(senntaku == 2){
			
	

			
			senntaku = 0;
			
			
			
			// Next stage moves from x-1 to x-4 within a world. Stage1-4 and Stage2-4 lead to the
			// next world's first stage and set taitoru.iti and playsuteji 2 or 4 so the stage menu
			// matches. Stage3-4 and every UraStage x-4 go back to that world's first stage. A
			// scene not listed loads nothing.
			if (Application.loadedLevelName == "Stage1-1") {
				
				SceneManager.LoadScene ("Stage1-2");
				
			}else if (Application.loadedLevelName == "Stage1-2") {
				
				SceneManager.LoadScene ("Stage1-3");
				
			}else if (Application.loadedLevelName == "Stage1-3") {
				
				SceneManager.LoadScene ("Stage1-4");
				
			}else if (Application.loadedLevelName == "Stage1-4") {
				

				// With taitoru.toosi and yunikonn.rasu both 1, taitoru.timekei is zeroed before
				// leaving a world's last stage.
				if(taitoru.toosi == 1 && yunikonn.rasu == 1){

					taitoru.timekei = 0;

				}

				taitoru.iti = 1;
				playsuteji = 2;
				SceneManager.LoadScene ("Stage2-1");
				
			}else if (Application.loadedLevelName == "UraStage1-1") {
				
				SceneManager.LoadScene ("UraStage1-2");
				
			}else if (Application.loadedLevelName == "UraStage1-2") {
				
				SceneManager.LoadScene ("UraStage1-3");
				
			}else if (Application.loadedLevelName == "UraStage1-3") {
				
				SceneManager.LoadScene ("UraStage1-4");
				
			}else if (Application.loadedLevelName == "UraStage1-4") {
				

				
				if(taitoru.toosi == 1 && yunikonn.rasu == 1){

					taitoru.timekei = 0;

				}

				SceneManager.LoadScene ("UraStage1-1");
				
			}else if (Application.loadedLevelName == "Stage2-1") {
				
				SceneManager.LoadScene ("Stage2-2");
				
			}else if (Application.loadedLevelName == "Stage2-2") {
				
				SceneManager.LoadScene ("Stage2-3");
				
			}else if (Application.loadedLevelName == "Stage2-3") {
				
				SceneManager.LoadScene ("Stage2-4");
				
			}else if (Application.loadedLevelName == "Stage2-4") {
				
				
				
				if(taitoru.toosi == 1 && yunikonn.rasu == 1){

					taitoru.timekei = 0;

				}


				
				taitoru.iti = 1;
				playsuteji = 4;
				SceneManager.LoadScene ("Stage3-1");
				
			}else if (Application.loadedLevelName == "UraStage2-1") {
				
				SceneManager.LoadScene ("UraStage2-2");

				
			}else if (Application.loadedLevelName == "UraStage2-2") {
				
				SceneManager.LoadScene ("UraStage2-3");
				
			}else if (Application.loadedLevelName == "UraStage2-3") {
				
				SceneManager.LoadScene ("UraStage2-4");
				
			}else if (Application.loadedLevelName == "UraStage2-4") {
				
				
				
				
				if(taitoru.toosi == 1 && yunikonn.rasu == 1){

					taitoru.timekei = 0;

				}

				
				SceneManager.LoadScene ("UraStage2-1");
				
			}else if (Application.loadedLevelName == "Stage3-1") {
				
				SceneManager.LoadScene ("Stage3-2");
				
			}else if (Application.loadedLevelName == "Stage3-2") {
				
				SceneManager.LoadScene ("Stage3-3");
				
			}else if (Application.loadedLevelName == "Stage3-3") {
				
				SceneManager.LoadScene ("Stage3-4");
				
			}else if (Application.loadedLevelName == "Stage3-4") {
				
				
				
				
				if(taitoru.toosi == 1 && yunikonn.rasu == 1){

					taitoru.timekei = 0;

				}

				
				SceneManager.LoadScene ("Stage3-1");
				
			}else if (Application.loadedLevelName == "UraStage3-1") {
				
				SceneManager.LoadScene ("UraStage3-2");
				
			}else if (Application.loadedLevelName == "UraStage3-2") {
				
				SceneManager.LoadScene ("UraStage3-3");
				
			}else if (Application.loadedLevelName == "UraStage3-3") {
				
				SceneManager.LoadScene ("UraStage3-4");
				
			}else if (Application.loadedLevelName == "UraStage3-4") {
				
				
				
				
				if(taitoru.toosi == 1 && yunikonn.rasu == 1){

					taitoru.timekei = 0;

				}
				
				SceneManager.LoadScene ("UraStage3-1");
				
			}
			//-------ゴールの時は次のステージ-------

			
			
		}else if(senntaku == 3){
			


			
			// Sharing loads no scene; the reset below reopens input.
			OntuweetButtonClicked();
			
			
			
		}else if(senntaku == 4){
			
			//-------メニュー画面へ戻る------
			
		
			
			menyuhe ();
			
			
			
			
		}
		
		// Covers every branch, including share and stage menu, which don't clear senntaku
		// themselves.
		senntaku = 0;
		
	}

	/// <summary>
	/// Returns to the stage-select scene chosen by playsuteji.
	/// </summary>
	private void menyuhe(){

				sutesere ();


	}

	
    /// <summary>
    /// Prefix for the share link; the message is appended URL-escaped.
    /// </summary>
    const string TWEET_URL = "http://twitter.com/intent/tweet?text=";

	
	/// <summary>
	/// Builds the share message from the loaded scene name, label and jikann.kiroku. The first
	/// matching case wins: time over; then a world's x-4 stage with taitoru.toosi above 0 and
	/// yunikonn.rasu 1; then the variant marker; then the plain clear message. bann picks the
	/// opening method, and for any other value nothing opens.
	/// </summary>
	public void OntuweetButtonClicked()
	{
		
		
		        
		if (taipu == 0) {
			label = "ノーマルユニティちゃん";
		} else if (taipu == 1) {
			label = "制服ユニティちゃん";
		} 

		
		// This path runs window.open as script in the hosting browser page; here only playsuteji 1
		// gets the variant text.
		if (bann == 0) {


			if (jikann.timeover == 1) {
				Application.ExternalEval (string.Format ("window.open('{0}','_blank')", TWEET_URL + WWW.EscapeURL (Application.loadedLevelName + "まで到達！（All Playモード）  http://suw-game.example/SUW.html #スーパーユニティちゃんワールド")));

			}else if (taitoru.toosi > 0 && yunikonn.rasu == 1 && Application.loadedLevelName == "Stage1-4") {


				Application.ExternalEval (string.Format ("window.open('{0}','_blank')", TWEET_URL + WWW.EscapeURL ("ワールド１のAll Playモードを" + label + "でクリアしたよ！ 【タイム " + jikann.kiroku + "】 http://suw-game.example/SUW.html #スーパーユニティちゃんワールド")));

			}else if(taitoru.toosi > 0 && yunikonn.rasu == 1 && Application.loadedLevelName == "UraStage1-4"){
				

				
				Application.ExternalEval (string.Format ("window.open('{0}','_blank')", TWEET_URL + WWW.EscapeURL ("裏ワールド１のAll Playモードを" + label + "でクリアしたよ！ 【タイム " + jikann.kiroku + "】 http://suw-game.example/SUW.html #スーパーユニティちゃんワールド")));
				
			}else if (taitoru.toosi > 0 && yunikonn.rasu == 1 && Application.loadedLevelName == "Stage2-4") {
				

				
				Application.ExternalEval (string.Format ("window.open('{0}','_blank')", TWEET_URL + WWW.EscapeURL ("ワールド２のAll Playモードを" + label + "でクリアしたよ！ 【タイム " + jikann.kiroku + "】 http://suw-game.example/SUW.html #スーパーユニティちゃんワールド")));
				
			}else if(taitoru.toosi > 0 && yunikonn.rasu == 1 && Application.loadedLevelName == "UraStage2-4"){
				

				
				Application.ExternalEval (string.Format ("window.open('{0}','_blank')", TWEET_URL + WWW.EscapeURL ("裏ワールド２のAll Playモードを" + label + "でクリアしたよ！ 【タイム " + jikann.kiroku + "】 http://suw-game.example/SUW.html #スーパーユニティちゃんワールド")));
				
			}else if (taitoru.toosi > 0 && yunikonn.rasu == 1 && Application.loadedLevelName == "Stage3-4") {
				

				
				Application.ExternalEval (string.Format ("window.open('{0}','_blank')", TWEET_URL + WWW.EscapeURL ("ワールド３のAll Playモードを" + label + "でクリアしたよ！ 【タイム " + jikann.kiroku + "】 http://suw-game.example/SUW.html #スーパーユニティちゃんワールド")));
				
			}else if(taitoru.toosi > 0 && yunikonn.rasu == 1 && Application.loadedLevelName == "UraStage3-4"){
				

				
				Application.ExternalEval (string.Format ("window.open('{0}','_blank')", TWEET_URL + WWW.EscapeURL ("裏ワールド３のAll Playモードを" + label + "でクリアしたよ！ 【タイム " + jikann.kiroku + "】 http://suw-game.example/SUW.html #スーパーユニティちゃんワールド")));
				
			}else if (playsuteji == 1) {
				

				
				Application.ExternalEval (string.Format ("window.open('{0}','_blank')", TWEET_URL + WWW.EscapeURL (Application.loadedLevelName + "を" + label + "でクリアしたよ！＜裏＞【タイム " + jikann.kiroku + "】  http://suw-game.example/SUW.html #スーパーユニティちゃんワールド")));

			} else {


				Application.ExternalEval (string.Format ("window.open('{0}','_blank')", TWEET_URL + WWW.EscapeURL (Application.loadedLevelName + "を" + label + "でクリアしたよ！ 【タイム " + jikann.kiroku + "】  http://suw-game.example/SUW.html #スーパーユニティちゃんワールド")));




			}
		}
		
		if (bann == 1) {

			// Same case order opened with Application.OpenURL; playsuteji 1, 3 and 5 all get the
			// variant text. For example, timeover 0, toosi 1 and rasu 1 in Stage2-4 opens the
			// world-two clear message.
			if (jikann.timeover == 1) {

				
				
				Application.OpenURL(TWEET_URL + WWW.EscapeURL(Application.loadedLevelName + "まで到達！（All Playモード）  http://suw-game.example/SUW.html #スーパーユニティちゃんワールド"));
				

			}else if (taitoru.toosi > 0 && yunikonn.rasu == 1 && Application.loadedLevelName == "Stage1-4") {
				
				
				
				Application.OpenURL(TWEET_URL + WWW.EscapeURL("ワールド１のAll Playモードを" + label + "でクリアしたよ！ 【タイム " + jikann.kiroku + "】 http://suw-game.example/SUW.html #スーパーユニティちゃんワールド"));
				
			}else if(taitoru.toosi > 0 && yunikonn.rasu == 1 && Application.loadedLevelName == "UraStage1-4"){
				
				
				Application.OpenURL(TWEET_URL + WWW.EscapeURL("裏ワールド１のAll Playモードを" + label + "でクリアしたよ！ 【タイム " + jikann.kiroku + "】 http://suw-game.example/SUW.html #スーパーユニティちゃんワールド"));
				
			}else if (taitoru.toosi > 0 && yunikonn.rasu == 1 && Application.loadedLevelName == "Stage2-4") {
				
				
				Application.OpenURL(TWEET_URL + WWW.EscapeURL("ワールド２のAll Playモードを" + label + "でクリアしたよ！ 【タイム " + jikann.kiroku + "】 http://suw-game.example/SUW.html #スーパーユニティちゃんワールド"));
				
			}else if(taitoru.toosi > 0 && yunikonn.rasu == 1 && Application.loadedLevelName == "UraStage2-4"){
				
				
				Application.OpenURL(TWEET_URL + WWW.EscapeURL("裏ワールド２のAll Playモードを" + label + "でクリアしたよ！ 【タイム " + jikann.kiroku + "】 http://suw-game.example/SUW.html #スーパーユニティちゃんワールド"));
				
			}else if (taitoru.toosi > 0 && yunikonn.rasu == 1 && Application.loadedLevelName == "Stage3-4") {
				
				
				Application.OpenURL(TWEET_URL + WWW.EscapeURL("ワールド３のAll Playモードを" + label + "でクリアしたよ！ 【タイム " + jikann.kiroku + "】 http://suw-game.example/SUW.html #スーパーユニティちゃんワールド"));
				
			}else if(taitoru.toosi > 0 && yunikonn.rasu == 1 && Application.loadedLevelName == "UraStage3-4"){
				
				
				Application.OpenURL(TWEET_URL + WWW.EscapeURL("裏ワールド３のAll Playモードを" + label + "でクリアしたよ！ 【タイム " + jikann.kiroku + "】 http://suw-game.example/SUW.html #スーパーユニティちゃんワールド"));
				
			}else if(playsuteji == 1 || playsuteji == 3 || playsuteji == 5){
				
				
				
				Application.OpenURL(TWEET_URL + WWW.EscapeURL(Application.loadedLevelName + "を" + label + "でクリアしたよ！＜裏＞【タイム " + jikann.kiroku + "】  http://suw-game.example/SUW.html #スーパーユニティちゃんワールド"));
			
				
			}else{


			
			Application.OpenURL(TWEET_URL + WWW.EscapeURL(Application.loadedLevelName + "を" + label + "でクリアしたよ！ 【タイム " + jikann.kiroku + "】  http://suw-game.example/SUW.html #スーパーユニティちゃんワールド"));
		
		}
		}
	}
	
	private void ReturnToTitle()
	{
	}


	
	//シーン管理をする
	public static void sutesere(){

		
		if(playsuteji == 0){
			
			SceneManager.LoadScene("StageA");
			
		}else if(playsuteji == 1){
			
			SceneManager.LoadScene("StageAura");
			
		}else if(playsuteji == 2){
			
			SceneManager.LoadScene("StageB");
			
		}else if(playsuteji == 3){
			
			SceneManager.LoadScene("StageBura");
			
		}else if(playsuteji == 4){
			
			SceneManager.LoadScene("StageC");
			
		}else if(playsuteji == 5){
			
			SceneManager.LoadScene("StageCura");
			
		}
		
	}
	
	
}
