/*
 * Shows the five saved times for whichever stage-select scene is loaded, and handles leaving the
 * screen or stepping left and right through the selection. Start reads five PlayerPrefs keys
 * chosen by the scene name and passes each value through jikannkeisann, which turns seconds into
 * "Time mm:ss" and counts the values above zero in kuriasuu; that count then decides which buttons
 * stay visible. Values pass through the fields sukoaK and label, so sukoaK must be set before each
 * call and label read right after it. In Update, the back inputs return to "taitoru", and left or
 * right calls hidari or migi, which play a sound and then, after a delay, set BGM.playsuteji and
 * call BGM.sutesere.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Score : MonoBehaviour
{
	public Text sukoa1;
	public Text sukoa2;
	public Text sukoa3;
	public Text sukoa4;
	public Text sukoa5;
	public GameObject Buttonn1;
	public GameObject Buttonn1b;
	public GameObject Buttonn2;
	public GameObject Buttonn2b;
	public GameObject Buttonn3;
	public GameObject Buttonn3b;
	AudioSource oto1;
	AudioSource oto2;
	AudioSource oto3;
	/// <summary>
	/// Input to jikannkeisann, in seconds; a missing key reads as 0, which gives "Time 00:00" and
	/// is not counted.
	/// </summary>
	int sukoaK;
    int duration; // 経過時間を秒で表した値
    int funn;     // 経過時間を「分」表した値
    int byou;     // 経過時間を「秒」で表した値
    string label; // 画面に表示する文字列
	/// <summary>
	/// Static count of nonzero times found by this screen's Start; it is reset to 0 there, so it
	/// covers only the loaded scene's five keys.
	/// </summary>
	public static int kuriasuu;
	public static int guikousinnsite;
	/// <summary>
	/// oosi and sine make a held direction fire only once: after a press, one idle frame sets sine
	/// and a second idle frame sets oosi, and only then does the next press call hidari or migi.
	/// </summary>
	int oosi;
	int sine;

  void Start()
	{
		// The GameObject needs at least three AudioSource components; their order on the object
		// decides which one is oto1, oto2 and oto3.
		AudioSource[] audiosources = GetComponents<AudioSource> ();                          
		oto1 = audiosources [0];
		oto2 = audiosources [1];
		oto3 = audiosources [2];
		kuriasuu = 0;
		oosi = 0;
		sine = 0;
		// Cleared here so that jikann's clock, which stops while kuria is 1, starts running again
		// in later scenes.
		yunikonn.kuria = 0;
		yunikonn.kuria2 = 0;
		// Any other scene name leaves the five texts as set in the editor and kuriasuu at 0, so
		// every button below that depends on the count is hidden.
		if (Application.loadedLevelName == "StageA") {
			sukoaK = PlayerPrefs.GetInt ("ScoreA1", 0);
			jikannkeisann ();
			sukoa1.text = "　１-１　　　" + label;
			sukoaK = PlayerPrefs.GetInt ("ScoreA2", 0);
			jikannkeisann ();
			sukoa2.text = "　１-２　　　" + label;
			sukoaK = PlayerPrefs.GetInt ("ScoreA3", 0);
			jikannkeisann ();
			sukoa3.text = "　１-３　　　" + label;
			sukoaK = PlayerPrefs.GetInt ("ScoreA4", 0);
			jikannkeisann ();
			sukoa4.text = "　１-４　　　" + label;
			sukoaK = PlayerPrefs.GetInt ("ScoreA5", 0);
			jikannkeisann ();
			sukoa5.text = "　All Play　　" + label;
		} else if (Application.loadedLevelName == "StageAura") {
			sukoaK = PlayerPrefs.GetInt ("UraScoreA1", 0);
			jikannkeisann ();
			sukoa1.text = "  裏１-１　 　" + label;
			sukoaK = PlayerPrefs.GetInt ("UraScoreA2", 0);
			jikannkeisann ();
			sukoa2.text = "  裏１-２　 　" + label;
			sukoaK = PlayerPrefs.GetInt ("UraScoreA3", 0);
			jikannkeisann ();
			sukoa3.text = "  裏１-３ 　　" + label;
			sukoaK = PlayerPrefs.GetInt ("UraScoreA4", 0);
			jikannkeisann ();
			sukoa4.text = "  裏１-４ 　　" + label;
			sukoaK = PlayerPrefs.GetInt ("UraScoreA5", 0);
			jikannkeisann ();
			sukoa5.text = "  裏All Play 　" + label;
		} else if (Application.loadedLevelName == "StageB") {
				sukoaK = PlayerPrefs.GetInt ("ScoreB1", 0);
				jikannkeisann ();
			sukoa1.text = "　２-１　　　" + label;
				sukoaK = PlayerPrefs.GetInt ("ScoreB2", 0);
				jikannkeisann ();
			sukoa2.text = "　２-２　　　" + label;
				sukoaK = PlayerPrefs.GetInt ("ScoreB3", 0);
				jikannkeisann ();
			sukoa3.text = "　２-３　　　" + label;
				sukoaK = PlayerPrefs.GetInt ("ScoreB4", 0);
				jikannkeisann ();
			sukoa4.text = "　２-４　　　" + label;
				sukoaK = PlayerPrefs.GetInt ("ScoreB5", 0);
				jikannkeisann ();
			sukoa5.text = "　All Play　　" + label;
		} else if (Application.loadedLevelName == "StageBura") {
			sukoaK = PlayerPrefs.GetInt ("UraScoreB1", 0);
			jikannkeisann ();
			sukoa1.text = "  裏２-１　 　" + label;
			sukoaK = PlayerPrefs.GetInt ("UraScoreB2", 0);
			jikannkeisann ();
			sukoa2.text = "  裏２-２　 　" + label;
			sukoaK = PlayerPrefs.GetInt ("UraScoreB3", 0);
			jikannkeisann ();
			sukoa3.text = "  裏２-３ 　　" + label;
			sukoaK = PlayerPrefs.GetInt ("UraScoreB4", 0);
			jikannkeisann ();
			sukoa4.text = "  裏２-４ 　　" + label;
			sukoaK = PlayerPrefs.GetInt ("UraScoreB5", 0);
			jikannkeisann ();
			sukoa5.text = "  裏All Play 　" + label;
		} else if (Application.loadedLevelName == "StageC") {
			sukoaK = PlayerPrefs.GetInt ("ScoreC1", 0);
			jikannkeisann ();
			sukoa1.text = "　３-１　　　" + label;
			sukoaK = PlayerPrefs.GetInt ("ScoreC2", 0);
			jikannkeisann ();
			sukoa2.text = "　３-２　　　" + label;
			sukoaK = PlayerPrefs.GetInt ("ScoreC3", 0);
			jikannkeisann ();
			sukoa3.text = "　３-３　　　" + label;
			sukoaK = PlayerPrefs.GetInt ("ScoreC4", 0);
			jikannkeisann ();
			sukoa4.text = "　３-４　　　" + label;
			sukoaK = PlayerPrefs.GetInt ("ScoreC5", 0);
			jikannkeisann ();
			sukoa5.text = "　All Play　　" + label;
		} else if (Application.loadedLevelName == "StageCura") {
			sukoaK = PlayerPrefs.GetInt ("UraScoreC1", 0);
			jikannkeisann ();
			sukoa1.text = "  裏３-１　 　" + label;
			sukoaK = PlayerPrefs.GetInt ("UraScoreC2", 0);
			jikannkeisann ();
			sukoa2.text = "  裏３-２　 　" + label;
			sukoaK = PlayerPrefs.GetInt ("UraScoreC3", 0);
			jikannkeisann ();
			sukoa3.text = "  裏３-３ 　　" + label;
			sukoaK = PlayerPrefs.GetInt ("UraScoreC4", 0);
			jikannkeisann ();
			sukoa4.text = "  裏３-４ 　　" + label;
			sukoaK = PlayerPrefs.GetInt ("UraScoreC5", 0);
			jikannkeisann ();
			sukoa5.text = "  裏All Play 　" + label;
		}
		// Only how many times are above zero matters, not which ones; for example, with two
		// nonzero times, Buttonn1 and Buttonn1b stay, while Buttonn2 and Buttonn2b are hidden.
		if (kuriasuu < 1) {
			Buttonn1.SetActive (false);
		}
		if (kuriasuu < 2) {
			Buttonn1b.SetActive (false);
		}
		if (kuriasuu < 3) {
			Buttonn2.SetActive (false);
		}
		if (kuriasuu < 4) {
			Buttonn2b.SetActive (false);
		}
		// Update checks the same condition before it reads left and right, so these buttons appear
		// exactly when stepping is possible.
		if (PlayerPrefs.GetInt ("ura1deru", 0) == 1 || PlayerPrefs.GetInt ("ScoreA4", 0) > 0) { 
			Buttonn3.SetActive (true);
			Buttonn3b.SetActive (true);
		}
		// Example: with kuriasuu 2 and taitoru.iti 4, 2 < 3 holds, so iti falls back to 1 and
		// guikousinnsite is set to 1.
		if (kuriasuu < taitoru.iti - 1) {
			taitoru.iti = 1;
			guikousinnsite = 1;
		}
	}

  /// <summary>
  /// Each call with sukoaK above 0 adds one to kuriasuu, so calling it again for the same key
  /// counts that key twice. Example: sukoaK 70 gives funn 1 and byou 10, and label becomes "Time
  /// 01:10". Minutes are padded to two digits only below 10, so 100 minutes prints as "100:".
  /// </summary>
  public void jikannkeisann()
	{
		if (sukoaK > 0) {
			kuriasuu += 1;
		}
		duration = sukoaK;
		if (duration >= 60)
		{
			funn = duration / 60;
			byou = duration - (funn * 60);
		}
		else
		{
			funn = 0;
			byou = duration;
		}
		label = "";
		if (funn < 10) {
			label += "0";
		}
		label += funn + ":";
		if (byou < 10) {
			label += "0";
		}
		label += byou;

		// 「経過時間」の数値を表示用の文字列にする（例：「01:10」）
		label = "Time " + label;
	}

	void Update()
	{
		// The 0.05 s Invoke lets oto3 start before the scene changes; Invoke looks up Return by
		// name, so renaming that method breaks this silently.
		if(Input.GetButtonDown("Fire1") || Input.GetButtonDown("Fire4") || Input.GetKeyDown("x") || Input.GetKeyDown("escape") || Input.GetKeyDown("backspace") || Input.GetKeyDown("right shift") || Input.GetKeyDown("left shift"))
		{
			if (taitoru.modonasi == 0) {
				oto3.Play ();
				Invoke ("Return", 0.05f);
			}
		}
		if (PlayerPrefs.GetInt ("ura1deru", 0) == 1 || PlayerPrefs.GetInt ("ScoreA4", 0) > 0) { 
			if (Input.GetKey ("left") || Input.GetAxis ("axis3") <= -1 || Input.GetAxis ("6thaxis") <= -1 || Input.GetKey ("a")) {//左向きキーが押されていたら
				if (oosi==1) {
					hidari ();
				}
				oosi=0;
			} else if (Input.GetKey ("right") || Input.GetAxis ("axis3") >= 1 || Input.GetAxis ("6thaxis") >= 1 || Input.GetKey ("d")) { //右向きキーが押されていたら
				if (oosi==1) {
					migi ();
				}
				oosi = 0;
			} else if (sine==1) {
				oosi = 1;
				sine = 0;
			} else if (oosi==0 && sine==0) {
				sine = 1;
			}
		}
	}
	void sineeeeeeeee(){
		sine=1;
	}
	/// <summary>
	/// taitoru.iti is set to 1 before the load, so the title scene starts with that value.
	/// </summary>
	void Return()
	{
				taitoru.iti=1;
				SceneManager.LoadScene ("taitoru");
	}
	/// <summary>
	/// Plays oto2 now and applies the move 0.2 s later; the method is found by name through Invoke.
	/// </summary>
	public void hidari() {
		oto2.Play ();
		Invoke ("koumokuHidari", 0.2f);
	}
	public void migi() {
		oto2.Play ();
		Invoke ("koumokuMigi", 0.2f);
	}
	/// <summary>
	/// Sets playsuteji only in StageAura or StageA; in any other scene, sutesere runs with the
	/// previous value.
	/// </summary>
	public void koumoku() {
		if (Application.loadedLevelName == "StageAura") {
			BGM.playsuteji = 0;
		} else if (Application.loadedLevelName == "StageA") {
			BGM.playsuteji = 1;
		}
		BGM.sutesere ();
	}
	/// <summary>
	/// In StageA the checks run from the highest index down (5 first) and stop at the first flag or
	/// score that holds; if none does, playsuteji keeps its old value. The other scenes use a fixed
	/// index or a single flag test.
	/// </summary>
	public void koumokuHidari() {
		if (Application.loadedLevelName == "StageA") {
			if (PlayerPrefs.GetInt("ura3deru",0) == 1) {
				BGM.playsuteji = 5;
			} else if (PlayerPrefs.GetInt("ScoreB4",0) > 0) {
				BGM.playsuteji = 4;
			} else if (PlayerPrefs.GetInt("ura2deru",0) == 1) {
				BGM.playsuteji = 3;
			} else if (PlayerPrefs.GetInt("ScoreA4",0) > 0) {
				BGM.playsuteji = 2;
			} else if (PlayerPrefs.GetInt("ura1deru",0) == 1) {
				BGM.playsuteji = 1;
			}
		} else if (Application.loadedLevelName == "StageAura") {
			BGM.playsuteji = 0;
		} else if (Application.loadedLevelName == "StageB") {
			if (PlayerPrefs.GetInt("ura1deru",0) == 1) {
				BGM.playsuteji = 1;
			} else {
				BGM.playsuteji = 0;
			}
		} else if (Application.loadedLevelName == "StageBura") {
			BGM.playsuteji = 2;
		} else if (Application.loadedLevelName == "StageC") {
			if (PlayerPrefs.GetInt("ura2deru",0) == 1) {
				BGM.playsuteji = 3;
			} else {
				BGM.playsuteji = 2;
			}
		} else if (Application.loadedLevelName == "StageCura") {
			BGM.playsuteji = 4;
		}
		BGM.sutesere ();
	}
	/// <summary>
	/// StageA goes to 1 when ura1deru is set and otherwise to 2; StageB checks ura2deru before
	/// ScoreB4 and otherwise falls back to 0.
	/// </summary>
	public void koumokuMigi() {
		if (Application.loadedLevelName == "StageA") {
			if (PlayerPrefs.GetInt("ura1deru",0) == 1) {
				BGM.playsuteji = 1;
			} else {
				BGM.playsuteji = 2;
			}
		} else if (Application.loadedLevelName == "StageAura") {
			BGM.playsuteji = 2;
		} else if (Application.loadedLevelName == "StageB") {
			if (PlayerPrefs.GetInt("ura2deru",0) == 1) {
				BGM.playsuteji = 3;
			} else if (PlayerPrefs.GetInt("ScoreB4",0) > 0) {
				BGM.playsuteji = 4;
			} else {
				BGM.playsuteji = 0;
			}
		} else if (Application.loadedLevelName == "StageBura") {
			BGM.playsuteji = 4;
		} else if (Application.loadedLevelName == "StageC") {
			if (PlayerPrefs.GetInt("ura3deru",0) == 1) {
				BGM.playsuteji = 5;
			} else if (PlayerPrefs.GetInt("ScoreC4",0) > 0) {
				BGM.playsuteji = 0;
			} else {
				BGM.playsuteji = 0;
			}
		} else if (Application.loadedLevelName == "StageCura") {
			BGM.playsuteji = 0;
		}
		BGM.sutesere ();
	}
}
