/*
 * Shows the time since Start as "Time mm:ss" and publishes it in the statics Score and kiroku. It
 * counts down from 59 instead when taitoru.toosi is 1, and then calls jikanngire once the value
 * goes past zero.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class jikann : MonoBehaviour {
    public Text TaimeLabel;
	public Text TaimeLabel2;
	public Text TaimeLabel3;
	int starttime;
	int now;
    int duration;
    int funn;
    int byou;
    public static int timeover;
	public static string kiroku;
	public static int Score;
	public GameObject gameoba;

    // 初期化
    void Start()
    {
		// Milliseconds since midnight; the largest value, 86,400,000, fits in an int.
		starttime = (int)DateTime.Now.TimeOfDay.TotalMilliseconds;
		funn = 0;
		byou = 0;
    }

    void Update()
    {
		// While kuria is 1, now is not refreshed, so duration keeps its last value and the clock
		// stops.
		if (yunikonn.kuria == 1) {
		} else {
			now = (int)DateTime.Now.TimeOfDay.TotalMilliseconds;
			// After midnight the clock starts again from 0, so a day is added.
			if (now < starttime) {
				now += 24 * 60 * 60 * 1000;
			}
		}
		if (taitoru.toosi < 1) {
			duration = (now - starttime) / 1000; 
		} else {
			// When toosi is 1 or more, taitoru.timekei is added as extra seconds on top of this
			// scene's time.
			duration = ((now - starttime) / 1000) + taitoru.timekei;
		}
		Score = duration;
		if (taitoru.toosi == 1) {
			if (yunikonn.kuria == 0) {
				// Example: after 15 s this gives 44; after 60 s it gives -1, which triggers
				// jikanngire.
				duration = 59 - duration;
			}
			if (duration <= -1) {
				jikanngire ();
			}
		}
        if (duration >= 60)
        {
            funn = duration / 60;
            byou = duration - (funn * 60);
        }
        else
        {
            byou = duration;
        }

        // labelを初期化
        string label = "";

        // 文字列の連結
		if (funn < 10) {
			label += "0";
		}
		label += funn + ":";
		if (byou < 10) {
			label += "0";
		}
		label += byou;
		kiroku = label;
        // 「経過時間」の数値を画面に表示（例：「01:10」）
        label = "Time " + label;
		if (yunikonn.kuria == 0) {
			TaimeLabel.text = label;
		}
		TaimeLabel2.text = label;
    }

	void OnGUI() {
		// stringを連結してlabel生成
		GUI.color = Color.black;
		string label = "Time";
		label = label + " " + (duration / 1000);
	}

	/// <summary>
	/// Setting kuria to 1 stops this clock and stops label updates on the next frames; timeover is
	/// left at 1 for other scripts to read.
	/// </summary>
	void jikanngire(){
		gameoba.SetActive (true);
		TaimeLabel3.text = Application.loadedLevelName + "まで到達！";
		yunikonn.kuria = 1;
		yunikonn.kuria2 = 1;
		yunikonn.rasu = 1f;
		timeover = 1;
	}
}
