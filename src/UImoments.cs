/*
 * Drives the main menu. On start it slides the menu buttons in, starts looping DOTween pulse and
 * spin animations, and fills the heart count, the owned-item markers and the settings toggles from
 * the shared valuepasser instance. Each frame, Update writes the toggle states back into
 * valuepasser and recolors the star, the start button, the trail and the n image from the chosen
 * color toggle. Button handlers open and close the item, settings and ad panels, share or open
 * pages, and select item 0 or buy and select items 1 to 15. Buying spends hearts, records the key
 * in valuepasser.itemselected and calls itemButtonclick, which saves.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
/// <summary>
/// Holds only scene references assigned in the Inspector; every value that outlives the scene is
/// read from and written to valuepasser.instance.
/// </summary>
public class UImoments : MonoBehaviour {


	public GameObject staroutline;
	public GameObject shareolutline;
	public GameObject sharebutton;
	public GameObject helpButton;
	public GameObject square;
	public GameObject startbutton;
	//主页的button
	public GameObject belowsetup;
	public GameObject settings;
	public GameObject help;


	public GameObject itemPanel;
	/// <summary>
	/// Set by panelActivate to the button found by the stored item name; the glow is parented to
	/// it.
	/// </summary>
	private GameObject buttonclicked;
	/// <summary>
	/// Item buttons are indexed by key minus one: key 1 maps to itemButton[0] and key 15 to
	/// itemButton[14]. Each button's first child is hidden once its key is owned, so the array
	/// needs at least 15 entries.
	/// </summary>
	public Button[] itemButton;
	public int interactKey;

	/// <summary>
	/// Filled from valuepasser.instance.itemselected in Start and read by every buy handler to tell
	/// owned keys from unowned ones.
	/// </summary>
	public List<int> itemselectKey;
	public GameObject adheartPanel;

	public GameObject glowUI;

	public GameObject bgmuc;

	public GameObject settingsPanel;
	public Toggle musictog;
	public Toggle vibtog;
	public Toggle soundtog;
	/// <summary>
	/// The index matches valuepasser.colortoggleint (0 to 3), both when Start restores a choice and
	/// when Update saves one.
	/// </summary>
	public Toggle[] colortoggles = new Toggle[4] ;
	public Text heartnumb;


	public GameObject circletrail;
	public GameObject n;

	void Start () {
				// Slide the bottom bar and the side buttons to their resting anchored positions;
				// the false argument turns off pixel snapping.
				belowsetup
						.GetComponent<RectTransform> ()
						.DOAnchorPosY (-100, 0.8f, false)
						.SetEase (Ease.Linear);
				settings
						.GetComponent<RectTransform> ()
						.DOAnchorPosX (100, 0.9f, false)
						.SetEase (Ease.Linear);
				help
						.GetComponent<RectTransform> ()
						.DOAnchorPosX (-150, 0.9f, false)
						.SetEase (Ease.Linear);

				//button 
				staroutline
						.transform
						.DOScale (0.06f, 0.5f)
						.SetRelative ()
						.SetLoops (-1,LoopType.Yoyo)
						.SetEase (Ease.Linear);
				// SetRelative makes 0.06 an addition to the current scale, and the endless Yoyo
				// loop grows and shrinks the outline around its starting size; the star outline
				// above runs the same pulse over 0.5 s with a linear ease.
				shareolutline
						.transform
						.DOScale (0.06f, 0.3f)
						.SetRelative ()
						.SetLoops (-1, LoopType.Yoyo)
						.SetEase(Ease.OutCirc);
						
				// Incremental looping adds another -180 degrees each cycle, so the share button
				// keeps turning the same way instead of swinging back.
				sharebutton.transform.DORotate(new Vector3(0, 0, -180), 1f, RotateMode.Fast).SetLoops(-1, LoopType.Incremental).SetEase(Ease.Flash);

				// Looping sequence on the same share outline: a relative scale-up, then a
				// 30-degree relative twist, played forward and then backward. It runs alongside
				// the pulse tween started just above on that transform.
				var all = DOTween.Sequence ();
				all
						.Append (shareolutline
						.transform
						.DOScale (0.06f, 0.5f)
						.SetRelative ())
				.Append(shareolutline
						.transform.DORotate(new Vector3(0, 0, -30), 0.1f, RotateMode.Fast)
						.SetRelative())
						.SetLoops (-1, LoopType.Yoyo);

				//itemsetting 
						heartnumb.text =   valuepasser.instance.heartvalue.ToString();
						
				//item顯示
				itemselectKey = valuepasser.instance.itemselected;
				// Hide the first child of each owned item's button; item key k uses itemButton[k -
				// 1], so key 4 hides the child of itemButton[3].
				if(itemselectKey.Contains(1)){
					itemButton[0].transform.GetChild(0).gameObject.SetActive(false);
				}
				if(itemselectKey.Contains(2)){
					itemButton[1].transform.GetChild(0).gameObject.SetActive(false);
				}
				if(itemselectKey.Contains(3)){
					itemButton[2].transform.GetChild(0).gameObject.SetActive(false);
				}
				if(itemselectKey.Contains(4)){
					itemButton[3].transform.GetChild(0).gameObject.SetActive(false);
				}
				if(itemselectKey.Contains(5)){
					itemButton[4].transform.GetChild(0).gameObject.SetActive(false);
				}
				if(itemselectKey.Contains(6)){
					itemButton[5].transform.GetChild(0).gameObject.SetActive(false);
				}
				if(itemselectKey.Contains(7)){
					itemButton[6].transform.GetChild(0).gameObject.SetActive(false);
				}
				if(itemselectKey.Contains(8)){
					itemButton[7].transform.GetChild(0).gameObject.SetActive(false);
				}
				if(itemselectKey.Contains(9)){
					itemButton[8].transform.GetChild(0).gameObject.SetActive(false);
				}
				if(itemselectKey.Contains(10)){
					itemButton[9].transform.GetChild(0).gameObject.SetActive(false);
				}
				if(itemselectKey.Contains(11)){
					itemButton[10].transform.GetChild(0).gameObject.SetActive(false);
				}
				if(itemselectKey.Contains(12)){
					itemButton[11].transform.GetChild(0).gameObject.SetActive(false);
				}
				if(itemselectKey.Contains(13)){
					itemButton[12].transform.GetChild(0).gameObject.SetActive(false);
				}
				if(itemselectKey.Contains(14)){
					itemButton[13].transform.GetChild(0).gameObject.SetActive(false);
				}
				if(itemselectKey.Contains(15)){
					itemButton[14].transform.GetChild(0).gameObject.SetActive(false);
				}


				//setting
				if(!valuepasser.instance.music){
					// Copy the stored music, sound and vibration flags into the toggles before the
					// first Update. Update copies the toggles back every frame, so without this
					// the scene's default toggle states would overwrite the saved choice.
					musictog.isOn =false;
				}else{
					musictog.isOn =true;
				}
				if(!valuepasser.instance.sound){
					soundtog.isOn =false;
				}else{
					soundtog.isOn =true;
				}
				if(!valuepasser.instance.vib){
					vibtog.isOn =false;
				}else{
					vibtog.isOn =true;
				}
				// Only stored values 0 to 3 switch a toggle on; any other value leaves the color
				// toggles as they were set in the scene.
				switch (valuepasser.instance.colortoggleint) {
				case 0:
					colortoggles[0].isOn = true;
					break;
				case 1:
					colortoggles[1].isOn = true;
					break;
				case 2:
					colortoggles[2].isOn = true;
					break;
				case 3:
					colortoggles[3].isOn = true;
					
					break;
				}

	}
	void Update(){
		//setting

				if (musictog.isOn) {
						// The three toggles are copied into valuepasser every frame. Nothing is
						// saved here; the values reach storage through a later Save call, such as
						// the one in settingsPanelClose or itemButtonclick.
						valuepasser.instance.music = true;
				} else if(!musictog.isOn){
						valuepasser.instance.music = false;
				}
				if (soundtog.isOn) {
						
						valuepasser.instance.sound = true;
				} else if(!soundtog.isOn){
						valuepasser.instance.sound = false;
				}
				if (vibtog.isOn) {
						valuepasser.instance.vib = true;
				} else if(!vibtog.isOn){
						valuepasser.instance.vib = false;
				}
				//选颜色
				heartnumb.text =   valuepasser.instance.heartvalue.ToString();
				// The heart text above is refreshed every frame, so a purchase shows at once. The
				// four color checks run in order, and each one writes colortoggleint and starts a
				// 0.5 s color tween on the star outline and the start button. If more than one
				// toggle were on, the last one checked would win.
				if (colortoggles [0].isOn) {
						valuepasser.instance.colortoggleint = 0;
						staroutline.GetComponent<Image> ().DOColor (new Color32 (255, 255, 255, 255), 0.5f);
						startbutton.GetComponent<Image> ().DOColor (new Color32 (255, 255, 255, 255), 0.5f);


				}
				if (colortoggles [1].isOn) {
						valuepasser.instance.colortoggleint = 1; 
						staroutline.GetComponent<Image> ().DOColor (new Color32 (151, 255, 6, 255), 0.5f);
						startbutton.GetComponent<Image> ().DOColor (new Color32 (151, 255, 6, 255), 0.5f);
				}
				if (colortoggles [2].isOn) {
						valuepasser.instance.colortoggleint = 2; 
						staroutline.GetComponent<Image> ().DOColor (new Color32 (1, 246, 255,255), 0.5f);
						startbutton.GetComponent<Image> ().DOColor (new Color32 (1, 246, 255, 255), 0.5f);
				}
				if (colortoggles [3].isOn) {
						valuepasser.instance.colortoggleint = 3; 
						staroutline.GetComponent<Image> ().DOColor (new Color32 (255, 26, 26, 255), 0.5f);
						startbutton.GetComponent<Image> ().DOColor (new Color32 (255, 26, 26, 255), 0.5f);
				}

				//Star上trail顏色

				circletrail.GetComponent<SpriteRenderer> ().color = staroutline.GetComponent<Image> ().color;
				// The trail's sprite and both trail ends take the star outline's current color
				// every frame, so they follow the outline through its fade rather than jumping to
				// the target color.
				circletrail.GetComponent<TrailRenderer> ().startColor = staroutline.GetComponent<Image> ().color;
				circletrail.GetComponent<TrailRenderer> ().endColor = staroutline.GetComponent<Image> ().color;
				//星星旁邊「n」
				n.GetComponent<Image> ().color = staroutline.GetComponent<Image> ().color;

	}
	//bg音乐
	public void bgmusic(){
		// Flips the mute flag of the background music source; the clip keeps playing silently
		// rather than stopping.
		if(!bgmuc.GetComponent<AudioSource>().mute){
			bgmuc.GetComponent<AudioSource>().mute =true;
		}
		else if(bgmuc.GetComponent<AudioSource>().mute){
			bgmuc.GetComponent<AudioSource>().mute = false;
		}
	}

	public void shareclick(){
		Debug.Log ("hit");
		// Builds an Android ACTION_SEND intent with plain-text type, a subject and a message, then
		// starts it from Unity's current activity so the system can offer apps to share with. It
		// goes through Unity's Android Java bridge and so targets Android builds.
		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject>("setType", "text/plain");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), "Check out this game!");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), " https://play.google.com/store/apps/details?id=com.example.fingersdodge  Can you beat my score ?");
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("startActivity", intentObject);
	}

	public void fbpage(){
		// Hands the page address to Application.OpenURL, which opens it outside the game.
		Application.OpenURL("https://www.facebook.com/examplestudio.thegame/");
	}
	public void ratepage(){
			// Opens the game's store listing through Application.OpenURL.
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.fingersdodge");
	}

	public void panelActivate(){
			// GameObject.Find matches by name and only among active objects, so the panel is
			// switched on first. The stored name must match a button exactly, or Find returns
			// null.
			itemPanel.SetActive (true);
			buttonclicked =GameObject.Find (valuepasser.instance.itemname);
			glowUI.transform.SetParent (buttonclicked.transform);
			// A zero local position centers the glow on its new parent button.
			glowUI.GetComponent<RectTransform> ().localPosition =Vector3.zero;

	}
	public void settingPanelActivate(){
			// The panel is activated before the tween so that its slide to x = 0 is visible.
			settingsPanel.SetActive (true);
			settingsPanel.GetComponent<RectTransform> ().DOAnchorPosX (0, 0.2f, false).SetEase (Ease.Linear);
	}
	public void itempanelClose(){
				itemPanel.SetActive (false);

	}

	public void itemButtonclick(){
				// Must be called from a UI click, because it takes the clicked button from
				// EventSystem.current.currentSelectedGameObject.
				glowUI.GetComponent<RectTransform> ().position = EventSystem.current.currentSelectedGameObject.transform.position;
				// SetParent keeps the world position set on the previous line, so the glow stays
				// on the button and then moves with it.
				glowUI.transform.SetParent (EventSystem.current.currentSelectedGameObject.transform);
				// panelActivate looks this name up later. The Save below also persists any heart
				// or item change that a buy handler made just before calling here.
				valuepasser.instance.itemname = EventSystem.current.currentSelectedGameObject.name;
				valuepasser.instance.Save ();
	}
	public void adPanelcancel(){
			// Slides the panel up off screen with a bounce and deactivates it only in OnComplete,
			// so it stays visible while moving.
			adheartPanel.GetComponent<RectTransform> ().DOAnchorPosY (1000, 0.19f, false).SetEase (Ease.OutBounce).OnComplete(delegate{ adheartPanel.SetActive (false);});

	}
	public void settingsPanelClose(){
		// Saves before the 0.2 s slide-out to x = 800; the panel is deactivated when that tween
		// completes.
		valuepasser.instance.Save ();
		settingsPanel.GetComponent<RectTransform> ().DOAnchorPosX (800, 0.2f, false).SetEase (Ease.Linear).OnComplete(delegate{ settingsPanel.SetActive (false);});
	}

	//各個item的buy button
	public void button0(){
			// Item 0 has no price or ownership check; it only selects sprite 0.
			valuepasser.instance.spriteselected = 0;
			itemButtonclick ();
	}
	public void button1(){
		
				// Buy-or-select handler for key 1 at 7 hearts. If the key is unowned and
				// affordable, it spends the hearts, hides the button's first child, records the
				// key and selects the sprite. If hearts are short, it slides in the ad-heart panel
				// instead. For example, 12 hearts leave 5, while 6 hearts open the panel.
				if(!itemselectKey.Contains(1)){
						if (valuepasser.instance.heartvalue >= 7) {
								valuepasser.instance.spriteselected = 1;
								valuepasser.instance.heartvalue = valuepasser.instance.heartvalue - 7;
								itemButton[0].transform.GetChild(0).gameObject.SetActive(false);
								// Adds the key to the shared list in valuepasser; the Save inside
								// itemButtonclick then persists it with the new heart total.
								valuepasser.instance.itemselected.Add(1);
								itemButtonclick ();
						} else if (valuepasser.instance.heartvalue < 7) {

								adheartPanel.SetActive (true);
								// Anchoring Y to 0 brings the panel on screen; adPanelcancel later
								// moves it back up to 1000.
								adheartPanel.GetComponent<RectTransform> ().DOAnchorPosY (0, 0.19f, false).SetEase (Ease.InOutBounce);

						}
				
				} 
				// Handles a key that is already owned by selecting its sprite again without
				// charging.
				if(itemselectKey.Contains(1)){
					valuepasser.instance.spriteselected = 1;
					itemButtonclick ();
				}
			}
	public void button2(){
		// Same pattern for key 2, also priced at 7 hearts.
		if(!itemselectKey.Contains(2)){
			if (valuepasser.instance.heartvalue >= 7) {
				valuepasser.instance.spriteselected = 2;
				valuepasser.instance.heartvalue = valuepasser.instance.heartvalue - 7;
				itemButton[1].transform.GetChild(0).gameObject.SetActive(false);
				valuepasser.instance.itemselected.Add(2);
				itemButtonclick ();
			} else if (valuepasser.instance.heartvalue < 7) {
      	adheartPanel.SetActive (true);
      	adheartPanel.GetComponent<RectTransform> ().DOAnchorPosY (0, 0.19f, false).SetEase (Ease.InOutBounce);
      }

    } 
    if(itemselectKey.Contains(2)){
    	valuepasser.instance.spriteselected = 2;
    	itemButtonclick ();
    }
  }
  public void button3(){
  	// Key 3 completes the 7-heart tier.
  	if(!itemselectKey.Contains(3)){
  		if (valuepasser.instance.heartvalue >= 7) {
  			valuepasser.instance.spriteselected = 3;
  			valuepasser.instance.heartvalue = valuepasser.instance.heartvalue - 7;
  			itemButton[2].transform.GetChild(0).gameObject.SetActive(false);
  			valuepasser.instance.itemselected.Add(3);
  			itemButtonclick ();
  		} else if (valuepasser.instance.heartvalue < 7) {
  			adheartPanel.SetActive (true);
  			adheartPanel.GetComponent<RectTransform> ().DOAnchorPosY (0, 0.19f, false).SetEase (Ease.InOutBounce);

  		}

  	} 
  	if(itemselectKey.Contains(3)){
  		valuepasser.instance.spriteselected = 3;
  		itemButtonclick ();
  	}
  }
  public void button4(){
  	if(!itemselectKey.Contains(4)){
  		// The price rises to 10 hearts for keys 4 to 6. With 12 hearts the check passes and leaves
  		// 2, while 9 hearts open the ad-heart panel instead.
  		if (valuepasser.instance.heartvalue >= 10) {
  			valuepasser.instance.spriteselected = 4;
  			valuepasser.instance.heartvalue = valuepasser.instance.heartvalue - 10;
  			itemButton[3].transform.GetChild(0).gameObject.SetActive(false);
  			valuepasser.instance.itemselected.Add(4);
  			itemButtonclick ();
  		} else if (valuepasser.instance.heartvalue < 10) {
  			adheartPanel.SetActive (true);
  			adheartPanel.GetComponent<RectTransform> ().DOAnchorPosY (0, 0.19f, false).SetEase (Ease.InOutBounce);

  		}

  	} 
  	if(itemselectKey.Contains(4)){
  		valuepasser.instance.spriteselected = 4;
  		itemButtonclick ();
  	}
 }
  	public void button5(){
  	if(!itemselectKey.Contains(5)){
  		// Key 5, priced at 10 hearts; its marker is the first child of itemButton[4].
  		if (valuepasser.instance.heartvalue >= 10) {
  			valuepasser.instance.spriteselected = 5;
  			valuepasser.instance.heartvalue = valuepasser.instance.heartvalue - 10;
  			itemButton[4].transform.GetChild(0).gameObject.SetActive(false);
  			valuepasser.instance.itemselected.Add(5);
  			itemButtonclick ();
  		} else if (valuepasser.instance.heartvalue < 10) {
  			adheartPanel.SetActive (true);
  			adheartPanel.GetComponent<RectTransform> ().DOAnchorPosY (0, 0.19f, false).SetEase (Ease.InOutBounce);

  		}

  	} 
  	if(itemselectKey.Contains(5)){
  		valuepasser.instance.spriteselected = 5;
  		itemButtonclick ();
  	}
 }
 public void button6(){
 	if(!itemselectKey.Contains(6)){
 		// Key 6, the last in the 10-heart tier.
 		if (valuepasser.instance.heartvalue >= 10) {
 			valuepasser.instance.spriteselected = 6;
 			valuepasser.instance.heartvalue = valuepasser.instance.heartvalue - 10;
 			itemButton[5].transform.GetChild(0).gameObject.SetActive(false);
 			valuepasser.instance.itemselected.Add(6);
 			itemButtonclick ();
 		} else if (valuepasser.instance.heartvalue < 10) {
 			adheartPanel.SetActive (true);
 			adheartPanel.GetComponent<RectTransform> ().DOAnchorPosY (0, 0.19f, false).SetEase (Ease.InOutBounce);

 		}

 	} 
 	if(itemselectKey.Contains(6)){
 		valuepasser.instance.spriteselected = 6;
 		itemButtonclick ();
 	}
}
 public void button7(){
 	if(!itemselectKey.Contains(7)){
 		// Keys 7 to 11 cost 18 hearts each. With 20 hearts, buying one leaves 2, which is too few
 		// for any other paid item.
 		if (valuepasser.instance.heartvalue >= 18) {
 			valuepasser.instance.spriteselected = 7;
 			valuepasser.instance.heartvalue = valuepasser.instance.heartvalue - 18;
 			itemButton[6].transform.GetChild(0).gameObject.SetActive(false);
 			valuepasser.instance.itemselected.Add(7);
 			itemButtonclick ();
 		} else if (valuepasser.instance.heartvalue < 18) {
 			adheartPanel.SetActive (true);
 			adheartPanel.GetComponent<RectTransform> ().DOAnchorPosY (0, 0.19f, false).SetEase (Ease.InOutBounce);

 		}

 	} 
 	if(itemselectKey.Contains(7)){
 		valuepasser.instance.spriteselected = 7;
 		itemButtonclick ();
 	}
}
 public void button8(){
 	if(!itemselectKey.Contains(8)){
 		// Key 8, priced at 18 hearts; its marker is on itemButton[7].
 		if (valuepasser.instance.heartvalue >= 18) {
 			valuepasser.instance.spriteselected = 8;
 			valuepasser.instance.heartvalue = valuepasser.instance.heartvalue - 18;
 			itemButton[7].transform.GetChild(0).gameObject.SetActive(false);
 			valuepasser.instance.itemselected.Add(8);
 			itemButtonclick ();
 		} else if (valuepasser.instance.heartvalue < 18) {
 			adheartPanel.SetActive (true);
 			adheartPanel.GetComponent<RectTransform> ().DOAnchorPosY (0, 0.19f, false).SetEase (Ease.InOutBounce);

 		}

 	} 
 	if(itemselectKey.Contains(8)){
 		valuepasser.instance.spriteselected = 8;
 		itemButtonclick ();
 	}
}
public void button9(){
	if(!itemselectKey.Contains(9)){
		// Key 9, priced at 18 hearts.
		if (valuepasser.instance.heartvalue >= 18) {
			valuepasser.instance.spriteselected = 9;
			valuepasser.instance.heartvalue = valuepasser.instance.heartvalue - 18;
			itemButton[8].transform.GetChild(0).gameObject.SetActive(false);
			valuepasser.instance.itemselected.Add(9);
			itemButtonclick ();
		} else if (valuepasser.instance.heartvalue < 18) {
			adheartPanel.SetActive (true);
			adheartPanel.GetComponent<RectTransform> ().DOAnchorPosY (0, 0.19f, false).SetEase (Ease.InOutBounce);

		}

	} 
	if(itemselectKey.Contains(9)){
		valuepasser.instance.spriteselected = 9;
		itemButtonclick ();
	}
}
public void button10(){
	if(!itemselectKey.Contains(10)){
		// Key 10, priced at 18 hearts; it maps to itemButton[9].
		if (valuepasser.instance.heartvalue >= 18) {
			valuepasser.instance.spriteselected = 10;
			valuepasser.instance.heartvalue = valuepasser.instance.heartvalue - 18;
			itemButton[9].transform.GetChild(0).gameObject.SetActive(false);
			valuepasser.instance.itemselected.Add(10);
			itemButtonclick ();
		} else if (valuepasser.instance.heartvalue < 18) {
			adheartPanel.SetActive (true);
			adheartPanel.GetComponent<RectTransform> ().DOAnchorPosY (0, 0.19f, false).SetEase (Ease.InOutBounce);

		}

	} 
	if(itemselectKey.Contains(10)){
		valuepasser.instance.spriteselected = 10;
		itemButtonclick ();
	}
}
public void button11(){
	if(!itemselectKey.Contains(11)){
		// Key 11, the last of the 18-heart tier.
		if (valuepasser.instance.heartvalue >= 18) {
			valuepasser.instance.spriteselected = 11;
			valuepasser.instance.heartvalue = valuepasser.instance.heartvalue - 18;
			itemButton[10].transform.GetChild(0).gameObject.SetActive(false);
			valuepasser.instance.itemselected.Add(11);
			itemButtonclick ();
		} else if (valuepasser.instance.heartvalue < 18) {
			adheartPanel.SetActive (true);
			adheartPanel.GetComponent<RectTransform> ().DOAnchorPosY (0, 0.19f, false).SetEase (Ease.InOutBounce);

		}

	} 
	if(itemselectKey.Contains(11)){
		valuepasser.instance.spriteselected = 11;
		itemButtonclick ();
	}
}
public void button12(){
	if(!itemselectKey.Contains(12)){
		// Key 12 costs 25 hearts.
		if (valuepasser.instance.heartvalue >= 25) {
			valuepasser.instance.spriteselected = 12;
			valuepasser.instance.heartvalue = valuepasser.instance.heartvalue - 25;
			itemButton[11].transform.GetChild(0).gameObject.SetActive(false);
			valuepasser.instance.itemselected.Add(12);
			itemButtonclick ();
		} else if (valuepasser.instance.heartvalue < 25) {
			adheartPanel.SetActive (true);
			adheartPanel.GetComponent<RectTransform> ().DOAnchorPosY (0, 0.19f, false).SetEase (Ease.InOutBounce);

		}

	} 
	if(itemselectKey.Contains(12)){
		valuepasser.instance.spriteselected = 12;
		itemButtonclick ();
	}
}
public void button13(){
	if(!itemselectKey.Contains(13)){
		// Keys 13 and 14 cost 35 hearts each; exactly 35 passes the >= check and leaves 0.
		if (valuepasser.instance.heartvalue >= 35) {
			valuepasser.instance.spriteselected = 13;
			valuepasser.instance.heartvalue = valuepasser.instance.heartvalue - 35;
			itemButton[12].transform.GetChild(0).gameObject.SetActive(false);
			valuepasser.instance.itemselected.Add(13);
			itemButtonclick ();
		} else if (valuepasser.instance.heartvalue < 35) {
			adheartPanel.SetActive (true);
			adheartPanel.GetComponent<RectTransform> ().DOAnchorPosY (0, 0.19f, false).SetEase (Ease.InOutBounce);

		}

	} 
	if(itemselectKey.Contains(13)){
		valuepasser.instance.spriteselected = 13;
		itemButtonclick ();
	}
}
public void button14(){
	if(!itemselectKey.Contains(14)){
		// Key 14, priced at 35 hearts, maps to itemButton[13].
		if (valuepasser.instance.heartvalue >= 35) {
			valuepasser.instance.spriteselected = 14;
			valuepasser.instance.heartvalue = valuepasser.instance.heartvalue - 35;
			itemButton[13].transform.GetChild(0).gameObject.SetActive(false);
			valuepasser.instance.itemselected.Add(14);
			itemButtonclick ();
		} else if (valuepasser.instance.heartvalue < 35) {
			adheartPanel.SetActive (true);
			adheartPanel.GetComponent<RectTransform> ().DOAnchorPosY (0, 0.19f, false).SetEase (Ease.InOutBounce);

		}

	} 
	if(itemselectKey.Contains(14)){
		valuepasser.instance.spriteselected = 14;
		itemButtonclick ();
	}
}
public void button15(){
	if(!itemselectKey.Contains(15)){
		// Key 15 has the top price of 50 hearts and uses the last array slot, itemButton[14].
		if (valuepasser.instance.heartvalue >= 50) {
			valuepasser.instance.spriteselected = 15;
			valuepasser.instance.heartvalue = valuepasser.instance.heartvalue - 50;
			itemButton[14].transform.GetChild(0).gameObject.SetActive(false);
			valuepasser.instance.itemselected.Add(15);
			itemButtonclick ();
		} else if (valuepasser.instance.heartvalue < 50) {
			adheartPanel.SetActive (true);
			adheartPanel.GetComponent<RectTransform> ().DOAnchorPosY (0, 0.19f, false).SetEase (Ease.InOutBounce);

		}

	} 
	if(itemselectKey.Contains(15)){
		valuepasser.instance.spriteselected = 15;
		itemButtonclick ();
	}
}

}
