/*
 * Drives the title, settings and stage-select menus from one component. The scene name picks how
 * many items there are, what confirming does and which highlight objects are shown. Update polls
 * keyboard and gamepad input, moves the shared static cursor `iti` with wraparound, then calls
 * Guikousinn to redraw. On confirm, the component usually disables itself and uses Invoke to delay
 * the scene change, so the confirm sound can play first. Static fields carry the cursor and start
 * flags into other scenes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class taitoru : MonoBehaviour
{
	public GameObject Buttonn1;
	public GameObject Buttonn1b;
	public GameObject Buttonn2;
	public GameObject Buttonn2b;
	public GameObject Buttonn3;
	public GameObject Buttonn3b;
	public GameObject Buttonn4;
	public GameObject Buttonn4b;
	public Text highScoreLabel;
	/// <summary>
	/// The three sources come from this GameObject's AudioSource components in order: confirm,
	/// cursor move, back. Start needs at least three of them.
	/// </summary>
	private AudioSource oto1;
	private AudioSource oto2;
	private AudioSource oto3;
	/// <summary>
	/// The menu cursor, from 1 to koumokusuu. It is static, so its value survives scene loads and
	/// gamesutato reads it when building the stage name.
	/// </summary>
	public static int iti;
	/// <summary>
	/// Latches that turn a held stick into one step. osi is for up/down and osi2 is for left/right.
	/// Each stays 1 until that input is released.
	/// </summary>
	private int osi;
	private int osi2;
	public int koumokusuu;
	public static int toosi;
	public static int timekei;
	public static int modonasi;
	public GameObject kyarasere;
	public GameObject kyarasere2;

	public void Start()
	{
		AudioSource[] components = base.GetComponents<AudioSource>();
		this.oto1 = components[0];
		this.oto2 = components[1];
		this.oto3 = components[2];
		// On the title screen the cursor is reset to the first item. The saved character choice is
		// restored to BGM.taipu and its preview object is shown. A saved value other than 0 or 1
		// changes neither.
		if (Application.loadedLevelName == "taitoru")
		{
			taitoru.iti = 1;
			if (PlayerPrefs.GetInt("taipuHozonn", 0) == 0)
			{
				BGM.taipu = 0;
				this.kyarasere2.SetActive(false);
				this.kyarasere.SetActive(true);
			}
			else if (PlayerPrefs.GetInt("taipuHozonn", 0) == 1)
			{
				BGM.taipu = 1;
				this.kyarasere.SetActive(false);
				this.kyarasere2.SetActive(true);
			}
		}
		this.Guikousinn();
		taitoru.modonasi = 0;
		this.highScoreLabel.text = "High Score : " + PlayerPrefs.GetInt("HighScore") + "m";
	}

	private void Update()
	{
		// Other code raises this flag to ask for a redraw. It is cleared here, so each request
		// redraws only once.
		if (Score.guikousinnsite == 1)
		{
			Score.guikousinnsite = 0;
			this.Guikousinn();
		}
		if (Application.loadedLevelName == "taitoru")
		{
			this.koumokusuu = 4;
		}
		else
		{
			// Stage select offers one more item than Score.kuriasuu, capped at 5. For example,
			// kuriasuu 2 gives 3 items, and kuriasuu 7 gives 5.
			this.koumokusuu = Score.kuriasuu + 1;
			if (this.koumokusuu > 5)
			{
				this.koumokusuu = 5;
			}
		}
		if (Application.loadedLevelName == "taitoru")
		{
			// Left or right on either side toggles the character. It fires on the first frame of
			// the press only, because the osi2 latch ignores a held key or axis.
			if (Input.GetKey("left") || Input.GetAxis("axis3") <= -1f || Input.GetAxis("6thaxis") <= -1f || Input.GetKey("a") || Input.GetKey("right") || Input.GetAxis("axis3") >= 1f || Input.GetAxis("6thaxis") >= 1f || Input.GetKey("d"))
			{
				if (this.osi2 == 0)
				{
					this.kyarasenntaku();
				}
				this.osi2 = 1;
			}
			else
			{
				this.osi2 = 0;
			}
		}
		// Keys use GetKeyDown, but the axes report full tilt on every frame. The osi latch makes a
		// held stick move the cursor once. osi resets only when no branch matches, so a confirm
		// press leaves it as it was.
		if (Input.GetKeyDown("up") || Input.GetAxis("axis4") <= -1f || Input.GetAxis("7thaxis") <= -1f || Input.GetKeyDown("w"))
		{
			if (this.osi == 0)
			{
				this.ue();
			}
			this.osi = 1;
		}
		else if (Input.GetKeyDown("down") || Input.GetAxis("axis4") >= 1f || Input.GetAxis("7thaxis") >= 1f || Input.GetKeyDown("s"))
		{
			if (this.osi == 0)
			{
				this.sita();
			}
			this.osi = 1;
		}
		else if (Input.GetButtonDown("Fire2") || Input.GetButtonDown("Fire3") || Input.GetKeyDown("return") || Input.GetKeyDown("enter") || Input.GetKeyDown("z") || Input.GetKeyDown("space"))
		{
			taitoru.modonasi = 1;
			this.kettei();
		}
		else
		{
			this.osi = 0;
		}
		if (Application.loadedLevelName == "settei")
		{
			// The back sound plays before the title scene loads. The 0.1 s Invoke delay gives the
			// sound a chance to start.
			if (Input.GetButtonDown("Fire1") || Input.GetButtonDown("Fire4") || Input.GetKeyDown("x") || Input.GetKeyDown("escape") || Input.GetKeyDown("backspace") || Input.GetKeyDown("right shift") || Input.GetKeyDown("left shift"))
			{
				this.oto3.Play();
				base.Invoke("Return", 0.1f);
			}
		}
	}

	private void kyarasenntaku()
	{
		this.oto2.Play();
		// Flips between types 0 and 1 and saves the new choice, so Start can restore it later. Any
		// other taipu value leaves everything unchanged.
		if (BGM.taipu == 1)
		{
			BGM.taipu = 0;
			PlayerPrefs.SetInt("taipuHozonn", 0);
			this.kyarasere2.SetActive(false);
			this.kyarasere.SetActive(true);
		}
		else if (BGM.taipu == 0)
		{
			BGM.taipu = 1;
			PlayerPrefs.SetInt("taipuHozonn", 1);
			this.kyarasere.SetActive(false);
			this.kyarasere2.SetActive(true);
		}
	}

	private void Return()
	{
		SceneManager.LoadScene("taitoru");
	}

	public void kettei()
	{
		this.oto1.Play();
		if (Application.loadedLevelName == "taitoru")
		{
			if (taitoru.iti == 1)
			{
				// Disabling the component stops Update, so no more input is read while the delayed
				// call is pending.
				base.enabled = false;
				base.Invoke("sutatoK", 0.25f);
			}
			else if (taitoru.iti == 2)
			{
				base.enabled = false;
				base.Invoke("setteihe", 0.25f);
			}
			else if (taitoru.iti == 3)
			{
				// Quit is always scheduled after 0.4 s. Input is disabled first only when BGM.bann
				// is 1.
				if (BGM.bann == 1)
				{
					base.enabled = false;
				}
				base.Invoke("Quit", 0.4f);
			}
			else if (taitoru.iti == 4)
			{
				// This item opens a web page and keeps the component enabled, so the menu stays
				// usable afterwards.
				base.Invoke("osusume", 0.25f);
			}
		}
		else if (Application.loadedLevelName == "settei")
		{
			// On the settings screen, confirm toggles the saved "kiisuta" flag between 0 and 1 and
			// redraws the buttons.
			if (PlayerPrefs.GetInt("kiisuta", 0) == 0)
			{
				PlayerPrefs.SetInt("kiisuta", 1);
			}
			else if (PlayerPrefs.GetInt("kiisuta", 0) == 1)
			{
				PlayerPrefs.SetInt("kiisuta", 0);
			}
			this.Guikousinn();
		}
		else
		{
			base.enabled = false;
			base.Invoke("gamesutato", 0.4f);
		}
	}

	private void setteihe()
	{
		SceneManager.LoadScene("settei");
	}

	private void sutatoK()
	{
		BGM.sutesere();
	}

	private void Quit()
	{
		Application.Quit();
	}

	private void gamesutato()
	{
		// Clears the timer and restart flags before a stage loads. Each stage-select scene maps to
		// one world.
		yunikonn.saisei = 1;
		jikann.timeover = 0;
		taitoru.timekei = 0;
		// Cursor 5 sets toosi to 1 and loads the first stage of that world. Any other cursor loads
		// the stage with that number. For example, StageB with iti 3 loads "Stage2-3". In a scene
		// not listed here, nothing loads.
		if (taitoru.iti == 5)
		{
			taitoru.toosi = 1;
			if (Application.loadedLevelName == "StageA")
			{
				SceneManager.LoadScene("Stage1-1");
			}
			else if (Application.loadedLevelName == "StageAura")
			{
				SceneManager.LoadScene("UraStage1-1");
			}
			else if (Application.loadedLevelName == "StageB")
			{
				SceneManager.LoadScene("Stage2-1");
			}
			else if (Application.loadedLevelName == "StageBura")
			{
				SceneManager.LoadScene("UraStage2-1");
			}
			else if (Application.loadedLevelName == "StageC")
			{
				SceneManager.LoadScene("Stage3-1");
			}
			else if (Application.loadedLevelName == "StageCura")
			{
				SceneManager.LoadScene("UraStage3-1");
			}
		}
		else
		{
			taitoru.toosi = 0;
			if (Application.loadedLevelName == "StageA")
			{
				SceneManager.LoadScene("Stage1-" + taitoru.iti);
			}
			if (Application.loadedLevelName == "StageAura")
			{
				SceneManager.LoadScene("UraStage1-" + taitoru.iti);
			}
			if (Application.loadedLevelName == "StageB")
			{
				SceneManager.LoadScene("Stage2-" + taitoru.iti);
			}
			if (Application.loadedLevelName == "StageBura")
			{
				SceneManager.LoadScene("UraStage2-" + taitoru.iti);
			}
			if (Application.loadedLevelName == "StageC")
			{
				SceneManager.LoadScene("Stage3-" + taitoru.iti);
			}
			if (Application.loadedLevelName == "StageCura")
			{
				SceneManager.LoadScene("UraStage3-" + taitoru.iti);
			}
		}
	}

	public void ue()
	{
		if (Application.loadedLevelName == "settei")
		{
			return;
		}
		this.oto2.Play();
		// Wraps past the top. With koumokusuu 4, moving up from 1 gives 4.
		taitoru.iti--;
		if (taitoru.iti < 1)
		{
			taitoru.iti = this.koumokusuu;
		}
		this.Guikousinn();
	}

	public void sita()
	{
		if (Application.loadedLevelName == "settei")
		{
			return;
		}
		this.oto2.Play();
		// Wraps past the bottom. With koumokusuu 4, moving down from 4 gives 1.
		taitoru.iti++;
		if (taitoru.iti > this.koumokusuu)
		{
			taitoru.iti = 1;
		}
		this.Guikousinn();
	}

	public void Guikousinn()
	{
		// On the settings screen, the plain or "b" versions of the first two buttons show the
		// saved flag.
		if (Application.loadedLevelName == "settei")
		{
			if (PlayerPrefs.GetInt("kiisuta", 0) == 0)
			{
				this.Buttonn1.SetActive(true);
				this.Buttonn1b.SetActive(false);
				this.Buttonn2.SetActive(true);
				this.Buttonn2b.SetActive(false);
			}
			else if (PlayerPrefs.GetInt("kiisuta", 0) == 1)
			{
				this.Buttonn1b.SetActive(true);
				this.Buttonn1.SetActive(false);
				this.Buttonn2b.SetActive(true);
				this.Buttonn2.SetActive(false);
			}
		}
		else if (Application.loadedLevelName == "taitoru")
		{
			// On the title screen, exactly one of the four "b" highlight objects is active,
			// matching the cursor.
			if (taitoru.iti == 1)
			{
				this.Buttonn1b.SetActive(true);
				this.Buttonn2b.SetActive(false);
				this.Buttonn3b.SetActive(false);
				this.Buttonn4b.SetActive(false);
			}
			else if (taitoru.iti == 2)
			{
				this.Buttonn1b.SetActive(false);
				this.Buttonn2b.SetActive(true);
				this.Buttonn3b.SetActive(false);
				this.Buttonn4b.SetActive(false);
			}
			else if (taitoru.iti == 3)
			{
				this.Buttonn1b.SetActive(false);
				this.Buttonn2b.SetActive(false);
				this.Buttonn3b.SetActive(true);
				this.Buttonn4b.SetActive(false);
			}
			else if (taitoru.iti == 4)
			{
				this.Buttonn1b.SetActive(false);
				this.Buttonn2b.SetActive(false);
				this.Buttonn3b.SetActive(false);
				this.Buttonn4b.SetActive(true);
			}
		}
		else if (taitoru.iti == 1)
		{
			this.Buttonn1.SetActive(true);
			this.Buttonn1b.SetActive(false);
			this.Buttonn2.SetActive(false);
			this.Buttonn2b.SetActive(false);
			this.Buttonn3.SetActive(false);
		}
		else if (taitoru.iti == 2)
		{
			this.Buttonn1.SetActive(false);
			this.Buttonn1b.SetActive(true);
			this.Buttonn2.SetActive(false);
			this.Buttonn2b.SetActive(false);
			this.Buttonn3.SetActive(false);
		}
		else if (taitoru.iti == 3)
		{
			this.Buttonn1.SetActive(false);
			this.Buttonn1b.SetActive(false);
			this.Buttonn2.SetActive(true);
			this.Buttonn2b.SetActive(false);
			this.Buttonn3.SetActive(false);
		}
		else if (taitoru.iti == 4)
		{
			this.Buttonn1.SetActive(false);
			this.Buttonn1b.SetActive(false);
			this.Buttonn2.SetActive(false);
			this.Buttonn2b.SetActive(true);
			this.Buttonn3.SetActive(false);
		}
		else if (taitoru.iti == 5)
		{
			this.Buttonn1.SetActive(false);
			this.Buttonn1b.SetActive(false);
			this.Buttonn2.SetActive(false);
			this.Buttonn2b.SetActive(false);
			this.Buttonn3.SetActive(true);
		}
	}

	private void osusume()
	{
		// When bann is 0, the page opens in a new window through browser-side script. When bann is
		// 1, it opens through OpenURL. Any other value opens nothing.
		if (BGM.bann == 0)
		{
			Application.ExternalEval(string.Format("window.open('{0}','_blank')", "http://www.amazon.co.jp/gp/product/B004R1R9IO/ref=as_li_ss_tl?ie=UTF8&camp=247&creative=7399&creativeASIN=B004R1R9IO&linkCode=as2&tag=YOUR_AFFILIATE_TAG"));
		}
		if (BGM.bann == 1)
		{
			Application.OpenURL("http://www.amazon.co.jp/gp/product/B004R1R9IO/ref=as_li_ss_tl?ie=UTF8&camp=247&creative=7399&creativeASIN=B004R1R9IO&linkCode=as2&tag=YOUR_AFFILIATE_TAG");
		}
	}

	public void OnStartButtonClicked()
	{
		if (BGM.bann == 0)
		{
			// Builds a Twitter post-composition page from URL-escaped text. It uses the same bann
			// split to choose how the page is opened.
			Application.ExternalEval(string.Format("window.open('{0}','_blank')", "http://twitter.com/intent/tweet?text=" + WWW.EscapeURL("プレイなう。高速横スクロールアクション http://game-site.example/SUW.html #スーパーユニティちゃんワールド")));
		}
		if (BGM.bann == 1)
		{
			Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL("プレイなう。高速横スクロールアクション http://game-site.example/SUW.html #スーパーユニティちゃんワールド"));
		}
	}
}
