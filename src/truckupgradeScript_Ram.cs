/*
 * Drives the truck upgrade screen. Start finds and lays out the GUI textures and the four truck
 * models, and Update turns taps on the arrows, play, help and buy buttons into changes to the
 * shown truck, the shared selection and the shared money. Browsing steps a 1 to 4 index, parks the
 * other trucks away from the display spot, and calls checkCondition, which reads MenuScript_Ram's
 * ownership flags and money to decide where the lock, badge, buy and play controls go. Controls
 * are hidden by moving them far outside the 0 to 1 viewport range rather than by disabling them,
 * so their screen rectangles cannot be hit. Purchases update MenuScript_Ram and are written to
 * PlayerPrefs.
 */
using UnityEngine;

public class truckupgradeScript_Ram : MonoBehaviour
{
		/// <summary>
		/// These references are filled by GameObject.Find in Start. Every other method assumes
		/// Start has already run and that each named object exists in the scene.
		/// </summary>
		GUITexture background;
		GUITexture title;
		GUITexture arrow_right;
		GUITexture arrow_left;
		GameObject truck_1;
		GameObject truck_2;
		GameObject truck_3;
		GameObject truck_4;
		GUITexture available_txt;
		GameObject locked_txt;
		GUIText playermoney;
		GUIText truckcost;
		string clickedon;
		GUITexture playbtn;
		GUITexture helpbtn;
		GUITexture buybtn;
		int timer = 0;

		GUITexture help;
		GUITexture helpClose;

		GameObject mainCamera;
		/// <summary>
		/// Index of the truck on show. The arrow handlers keep it within 1..4, and it starts at 1
		/// to match the truck that Start raises into view.
		/// </summary>
		int cno = 1; // car number
		/// <summary>
		/// Truck index last passed to checkCondition. The buy handler reads it to know which truck
		/// to charge for. It stays 0 until the first arrow tap.
		/// </summary>
		int trucknum;
		void Start ()
		{
				// Every button is sized from Screen.width, so it stays square on any aspect ratio.
				// Each pixelInset is offset by minus half its size, which centres the texture on
				// its transform. For example, at 1000 px wide, play gets (-75, -75, 150, 150).
				playbtn = GameObject.Find ("playbtn").guiTexture;
				playbtn.pixelInset = new Rect ((-(Screen.width * 0.15f)) / 2, (-(Screen.width * 0.15f)) / 2, Screen.width * 0.15f, Screen.width * 0.15f);
				playbtn.transform.position = new Vector3 (0.86f, 0.15f, 0.3f);

				buybtn = GameObject.Find ("buybtn").guiTexture;
				// The buy button is half as tall: at 1000 px its inset is (-75, -37.5, 150, 75).
				// It starts at x = 1000, off screen, until checkCondition finds a truck that can
				// be bought.
				buybtn.pixelInset = new Rect ((-(Screen.width * 0.15f)) / 2, (-(Screen.width * 0.15f)) / 2 / 2, Screen.width * 0.15f, Screen.width * 0.15f / 2);
				buybtn.transform.position = new Vector3 (1000f, 0.11f, 0.3f);

				helpbtn = GameObject.Find ("helpbtn").guiTexture;
				helpbtn.pixelInset = new Rect ((-(Screen.width * 0.12f)) / 2, (-(Screen.width * 0.12f)) / 2, Screen.width * 0.12f, Screen.width * 0.12f);
				helpbtn.transform.position = new Vector3 (0.86f, 0.85f, 0.3f);

				background = GameObject.Find ("Background").guiTexture;
				background.pixelInset = new Rect (0, 0, Screen.width, Screen.height);

				title = GameObject.Find ("upgrade_title").guiTexture;
				title.pixelInset = new Rect (0, 0, Screen.width * 0.3f, Screen.width * 0.07f);
				title.transform.position = new Vector3 (0.36f, 0.83f, 0.2f);
				iTween.MoveTo (title.gameObject, iTween.Hash ("x", 0.36f, "time", 1f));

				arrow_right = GameObject.Find ("arrowright").guiTexture;
				arrow_right.pixelInset = new Rect ((-(Screen.width * 0.093f)) / 2, (-(Screen.width * 0.136f)) / 2, Screen.width * 0.093f, Screen.width * 0.136f);
				arrow_right.transform.position = new Vector3 (0.9f, 0.5f, 0.2f);

				arrow_left = GameObject.Find ("arrowleft").guiTexture;
				arrow_left.pixelInset = new Rect ((-(Screen.width * 0.093f)) / 2, (-(Screen.width * 0.136f)) / 2, Screen.width * 0.093f, Screen.width * 0.136f);
				arrow_left.transform.position = new Vector3 (0.1f, 0.5f, 0.2f);
				// The first truck is the one shown, so going back is not offered yet.
				arrow_left.enabled = false;
				available_txt = GameObject.Find ("availabletxt").guiTexture;
				available_txt.pixelInset = new Rect ((-(Screen.width * 0.25f)) / 2, (-(Screen.width * 0.15f)) / 2, Screen.width * 0.25f, Screen.height * 0.15f);
				available_txt.transform.position = new Vector3 (-25f, 0.16f, 0.3f);

				locked_txt = GameObject.Find ("Lock");
				locked_txt.transform.position = new Vector3 (1000f, 0f, -5f);

				truck_1 = GameObject.Find ("truck1");
				truck_1.transform.position = new Vector3 (1.15f, 1.08f, 0.41f);

				truck_2 = GameObject.Find ("truck2");
				truck_2.transform.position = new Vector3 (0f, 2f, 1f);

				truck_3 = GameObject.Find ("truck3");
				truck_3.transform.position = new Vector3 (0f, 2f, 1f);

				truck_4 = GameObject.Find ("truck4");
				truck_4.transform.position = new Vector3 (0f, 2f, 1f);

				// Truck 1 is dropped below the view and tweened up to y = 1.08 over one second.
				// The other trucks are parked at x = -200, away from the display spot.
				truck_1.transform.position = new Vector3 (0f, -2f, 1f);
				iTween.MoveTo (truck_1.gameObject, iTween.Hash ("y", 1.08f, "time", 1));
				truck_2.transform.position = new Vector3 (-200f, 2f, 1f);
				truck_3.transform.position = new Vector3 (-200f, 2f, 1f);
				truck_4.transform.position = new Vector3 (-200f, 2f, 1f);

				playermoney = GameObject.Find ("PlayerMoney").guiText;
				truckcost = GameObject.Find ("truckCost").guiText;
				// The money comes from MenuScript_Ram's static field, so the label shows whatever
				// earlier scenes left there.
				playermoney.text = "Money: $ " + MenuScript_Ram.money;

				// Entering this screen resets the shared selection to the first truck, which
				// checkCondition always treats as owned.
				selectedBikeData.selectedbike = "truck1";
				help = GameObject.Find ("help").guiTexture;
				help.pixelInset = new Rect (-(Screen.width * 0.868f) / 2, -(Screen.width * 0.488f) / 2, Screen.width * 0.868f, Screen.width * 0.488f);
				help.transform.position = new Vector3 (0.5f, 0.5f, 50f);

				helpClose = GameObject.Find ("closehelp").guiTexture;
				helpClose.pixelInset = new Rect (- (Screen.width * 0.1f) / 2, - (Screen.width * 0.1f) / 2, Screen.width * 0.1f, Screen.width * 0.1f);
				helpClose.transform.position = new Vector3 (0.5f, 0.11f, 51f);

				// The help panel and its close button stay inactive until the help button is
				// tapped.
				help.gameObject.SetActive (false);
				helpClose.gameObject.SetActive (false);

				mainCamera = Camera.main.gameObject;
		}

		/// <summary>
		/// Places the lock, the available badge, the cost label and the buy and play buttons for
		/// truck tno. It uses the static ownership flags and the money. Trucks 2 to 4 have three
		/// states: owned (lock and buy hidden, play shown), affordable (lock, badge and buy shown)
		/// or neither (only the lock shown). Play is also shown when the shared selection already
		/// names this truck. Values outside 1..4 only update trucknum.
		/// </summary>
		void checkCondition (int tno)
		{

				trucknum = tno;
				if (tno == 1) {
						truckcost.text = "OWNED";
						available_txt.transform.position = new Vector3 (-2f, 0.15f, 0.3f);
						locked_txt.transform.position = new Vector3 (1000f, 0f, -5f);
						playbtn.transform.position = new Vector3 (1000f, 0.15f, 0.3f);
						buybtn.transform.position = new Vector3 (1000f, 0.15f, 0.3f);
						if (selectedBikeData.selectedbike == "truck1") {
								playbtn.transform.position = new Vector3 (0.86f, 0.15f, 0.3f);
						}
				}
				// Example: with money 12000 and truck 2 not bought, the label reads "Cost:
				// $10000", the badge moves to x = 0.14 and buy moves to x = 0.86. With money 8000,
				// buy stays at x = 1000.
				if (tno == 2) {
						playbtn.transform.position = new Vector3 (1000f, 0.15f, 0.3f);
						truckcost.text = "Cost: $10000";
						if (MenuScript_Ram.truck2purchased) {

								truckcost.text = "OWNED";

								available_txt.transform.position = new Vector3 (-2f, 0.15f, 0.3f);
								locked_txt.transform.position = new Vector3 (1000f, 0f, -5f);

								playbtn.transform.position = new Vector3 (0.86f, 0.15f, 0.3f);
								buybtn.transform.position = new Vector3 (1000f, 0.11f, 0.3f);
						}
						else if (MenuScript_Ram.money >= 10000) {
								available_txt.transform.position = new Vector3 (0.14f, 0.16f, 0.3f);
								locked_txt.transform.position = new Vector3 (0f, 0.9f, -8.5f);
								buybtn.transform.position = new Vector3 (0.86f, 0.11f, 0.3f);
						} else {
								available_txt.transform.position = new Vector3 (-2f, 0.15f, 0.3f);
								locked_txt.transform.position = new Vector3 (0f, 0.9f, -8.5f);
								buybtn.transform.position = new Vector3 (1000f, 0.11f, 0.3f);
						}
						// This check runs after the ownership branch, so it can show play again
						// but never hides it.
						if (selectedBikeData.selectedbike == "truck2") {
								playbtn.transform.position = new Vector3 (0.86f, 0.15f, 0.3f);
						}
				}

				if (tno == 3) {
						truckcost.text = "Cost: $25000";
						playbtn.transform.position = new Vector3 (1000f, 0.15f, 0.3f);
						if (MenuScript_Ram.truck3purchased) {

								truckcost.text = "OWNED";
								available_txt.transform.position = new Vector3 (-2f, 0.15f, 0.3f);
								locked_txt.transform.position = new Vector3 (1000f, 0f, -5f);

								playbtn.transform.position = new Vector3 (0.86f, 0.15f, 0.3f);
								buybtn.transform.position = new Vector3 (1000f, 0.11f, 0.3f);
						}
						else if (MenuScript_Ram.money >= 25000) {
								available_txt.transform.position = new Vector3 (0.14f, 0.16f, 0.3f);
								locked_txt.transform.position = new Vector3 (0f, 0.9f, -8.5f);
								buybtn.transform.position = new Vector3 (0.86f, 0.11f, 0.3f);
						} else {
								available_txt.transform.position = new Vector3 (-2f, 0.15f, 0.3f);
								locked_txt.transform.position = new Vector3 (0f, 0.9f, -8.5f);
								buybtn.transform.position = new Vector3 (1000f, 0.11f, 0.3f);
						}
						if (selectedBikeData.selectedbike == "truck3") {
								playbtn.transform.position = new Vector3 (0.86f, 0.15f, 0.3f);
						}
				}

				if (tno == 4) {
						truckcost.text = "Cost: $35000";
						playbtn.transform.position = new Vector3 (1000f, 0.15f, 0.3f);
						if (MenuScript_Ram.truck4purchased) {
								truckcost.text = "OWNED";
								available_txt.transform.position = new Vector3 (-2f, 0.15f, 0.3f);
								locked_txt.transform.position = new Vector3 (1000f, 0f, -5f);
								playbtn.transform.position = new Vector3 (0.86f, 0.15f, 0.3f);
								buybtn.transform.position = new Vector3 (1000f, 0.11f, 0.3f);
						}
						else if (MenuScript_Ram.money >= 35000) {
								available_txt.transform.position = new Vector3 (0.14f, 0.16f, 0.3f);
								locked_txt.transform.position = new Vector3 (0f, 0.9f, -8.5f);
								buybtn.transform.position = new Vector3 (0.86f, 0.11f, 0.3f);
						} else {
								available_txt.transform.position = new Vector3 (-2f, 0.09f, 0.3f);
								locked_txt.transform.position = new Vector3 (0f, 0.9f, -8.5f);
								buybtn.transform.position = new Vector3 (1000f, 0.11f, 0.3f);
						}
						if (selectedBikeData.selectedbike == "truck4") {
								playbtn.transform.position = new Vector3 (0.86f, 0.15f, 0.3f);
						}
				}
		}

		/// <summary>
		/// Handles touches in two phases. On press, the touched control grows by about 10% as
		/// feedback. On release, every base size is restored first, and then each control is
		/// hit-tested against Input.mousePosition.
		/// </summary>
		void Update ()
		{
				if (Input.GetKeyUp (KeyCode.Escape)) {
						Application.LoadLevel ("Menu");
				}

				if (Input.GetMouseButtonUp (0)) {

						// Sizes are reset before the hit tests, so a control enlarged on press is
						// tested at its normal size. The tests are not exclusive, so overlapping
						// rectangles could all react to one release.
						arrow_right.pixelInset = new Rect ((-(Screen.width * 0.093f)) / 2, (-(Screen.width * 0.136f)) / 2, Screen.width * 0.093f, Screen.width * 0.136f);
						arrow_left.pixelInset = new Rect ((-(Screen.width * 0.093f)) / 2, (-(Screen.width * 0.136f)) / 2, Screen.width * 0.093f, Screen.width * 0.136f);
						playbtn.pixelInset = new Rect ((-(Screen.width * 0.15f)) / 2, (-(Screen.width * 0.15f)) / 2, Screen.width * 0.15f, Screen.width * 0.15f);
						buybtn.pixelInset = new Rect ((-(Screen.width * 0.15f)) / 2, (-(Screen.width * 0.15f)) / 2 / 2, Screen.width * 0.15f, Screen.width * 0.15f / 2);
						helpClose.pixelInset = new Rect (- (Screen.width * 0.1f) / 2, - (Screen.width * 0.1f) / 2, Screen.width * 0.1f, Screen.width * 0.1f);
						helpbtn.pixelInset = new Rect ((-(Screen.width * 0.12f)) / 2, (-(Screen.width * 0.12f)) / 2, Screen.width * 0.12f, Screen.width * 0.12f);

						if (playbtn.GetScreenRect ().Contains (Input.mousePosition)) {
								// The scene name is stored in LevelFailScript_Ram.resetLevel
								// before loading. With currentlevel 3, both the stored name and
								// the loaded scene are "level3".
								LevelFailScript_Ram.resetLevel = "level" + JControlledCar.currentlevel;
								Application.LoadLevel ("level" + JControlledCar.currentlevel);
						}

						// Next Vehicle Menu
						if (arrow_right.GetScreenRect ().Contains (Input.mousePosition) && arrow_right.enabled) {
								// The index stops at 4, and arrow_right is disabled on reaching
								// it, so the last truck cannot be passed.
								if (cno < 4) {
										cno++;
								}
								timer = 0;
								// Each case shows one truck and parks the other three at x = -200.
								// It then sets which arrows are usable at the ends of the range
								// and refreshes the buttons through checkCondition.
								switch (cno) {
								case 1:
										truck_1.transform.position = new Vector3 (1.15f, 1.08f, 0.41f);
										selectedBikeData.selectedbike = "truck1";
										truck_2.transform.position = new Vector3 (-200f, 2f, 1f);
										truck_3.transform.position = new Vector3 (-200f, 2f, 1f);
										truck_4.transform.position = new Vector3 (-200f, 2f, 1f);
										arrow_right.enabled = true;
										arrow_left.enabled = false;
										checkCondition (1);
										break;
								case 2:
										truck_1.transform.position = new Vector3 (-200f, 2f, 1f);
										truck_2.transform.position = new Vector3 (1.35f, 1.04f, 1.75f);
										// The selection follows the shown truck only if that truck
										// is bought. Otherwise it keeps its previous value, for
										// example "truck1", and checkCondition leaves play hidden
										// for the unbought truck.
										if (MenuScript_Ram.truck2purchased) {
												selectedBikeData.selectedbike = "truck2";
										}
										truck_3.transform.position = new Vector3 (-200f, 2f, 1f);
										truck_4.transform.position = new Vector3 (-200f, 2f, 1f);
										arrow_right.enabled = true;
										arrow_left.enabled = true;
										checkCondition (2);
										break;
								case 3:
										truck_1.transform.position = new Vector3 (-200f, 2f, 1f);
										truck_2.transform.position = new Vector3 (-200f, 2f, 1f);
										truck_3.transform.position = new Vector3 (0.86f, 0.92f, 0.5f);
										if (MenuScript_Ram.truck3purchased) {
												selectedBikeData.selectedbike = "truck3";
										}
										truck_4.transform.position = new Vector3 (-200f, 2f, 1f);
										arrow_right.enabled = true;
										arrow_left.enabled = true;
										checkCondition (3);
										break;
								case 4:
										truck_1.transform.position = new Vector3 (-200f, 2f, 1f);
										truck_2.transform.position = new Vector3 (-200f, 2f, 1f);
										truck_3.transform.position = new Vector3 (-200f, 2f, 1f);
										truck_4.transform.position = new Vector3 (1.614f, 0.574f, -3.565f);
										if (MenuScript_Ram.truck4purchased) {
												selectedBikeData.selectedbike = "truck4";
										}
										// At the last truck, only the left arrow stays usable.
										arrow_right.enabled = false;

										arrow_left.enabled = true;
										checkCondition (4);
										break;
								} 

						}
						// Previous Vehicle Menu
						if (arrow_left.GetScreenRect ().Contains (Input.mousePosition) && arrow_left.enabled) {
								// Mirrors the right arrow: the index stops at 1, where arrow_left
								// is disabled.
								if (cno > 1) {
										cno--;
								}
								timer = 0;
								switch (cno) {
								
								case 1:
										truck_1.transform.position = new Vector3 (1.15f, 1.08f, 0.41f);
										selectedBikeData.selectedbike = "truck1";
										truck_2.transform.position = new Vector3 (-200f, 2f, 1f); 
										truck_3.transform.position = new Vector3 (-200f, 2f, 1f);
										truck_4.transform.position = new Vector3 (-200f, 2f, 1f);
										arrow_left.enabled = false;
										arrow_right.enabled = true;
										checkCondition (1);
										break;
								case 2:
										truck_1.transform.position = new Vector3 (-200f, 2f, 1f);
										truck_2.transform.position = new Vector3 (1.35f, 1.04f, 1.75f);
										// As with the right arrow, an unbought truck is shown but
										// not selected.
										if (MenuScript_Ram.truck2purchased) {
												selectedBikeData.selectedbike = "truck2";
										}
										truck_3.transform.position = new Vector3 (-200f, 2f, 1f);
										truck_4.transform.position = new Vector3 (-200f, 2f, 1f);
					
										arrow_left.enabled = true;
										arrow_right.enabled = true;
										checkCondition (2);
					
										break;
								case 3:
										truck_1.transform.position = new Vector3 (-200f, 2f, 1f);
										truck_2.transform.position = new Vector3 (-200f, 2f, 1f);
										truck_3.transform.position = new Vector3 (0.86f, 0.92f, 0.5f); 
										if (MenuScript_Ram.truck3purchased) {
												selectedBikeData.selectedbike = "truck3";
										}
										truck_4.transform.position = new Vector3 (-200f, 2f, 1f);
										arrow_left.enabled = true;
										arrow_right.enabled = true;
										checkCondition (3);
										break;
								case 4:
										truck_1.transform.position = new Vector3 (-200f, 2f, 1f);
										truck_2.transform.position = new Vector3 (-200f, 2f, 1f);
										truck_3.transform.position = new Vector3 (-200f, 2f, 1f);
										truck_4.transform.position = new Vector3 (2.23f, 0.68f, 0.62f);
										if (MenuScript_Ram.truck4purchased) {
												selectedBikeData.selectedbike = "truck4";
										}
										arrow_left.enabled = true;
										arrow_right.enabled = false;
										checkCondition (4);
										break;
								}
						}
						// Opening help activates the panel and its close button and lowers the
						// main camera's depth from 0 to -2. Closing restores both.
						if (helpbtn.GetScreenRect ().Contains (Input.mousePosition)) {
								help.gameObject.SetActive (true);
								helpClose.gameObject.SetActive (true);
								mainCamera.camera.depth = -2;
						}

						if (helpClose.GetScreenRect ().Contains (Input.mousePosition)) {
								help.gameObject.SetActive (false);
								helpClose.gameObject.SetActive (false);
								mainCamera.camera.depth = 0;
						}
						// Charges for the truck last passed to checkCondition. Only one branch can
						// match, since trucknum holds a single value. Each purchased flag guards
						// its own branch against charging twice for the same truck. The buy button
						// is placed on screen only when checkCondition saw enough money.
						if (buybtn.GetScreenRect ().Contains (Input.mousePosition)) {

								if (trucknum == 2 && !MenuScript_Ram.truck2purchased) {
										// Example: with 12000 money, buying truck 2 leaves 2000
										// and stores 1 under "truck2purchased". It also shows
										// play, parks buy at x = 1000 and selects "truck2".
										MenuScript_Ram.money -= 10000;
										MenuScript_Ram.truck2purchased = true;

										PlayerPrefs.SetInt ("truck2purchased", 1);

										playbtn.transform.position = new Vector3 (0.86f, 0.15f, 0.3f);
					
										buybtn.transform.position = new Vector3 (1000f, 0.15f, 0.3f);
					
									
										selectedBikeData.selectedbike = "truck2";
								}
								if (trucknum == 3 && !MenuScript_Ram.truck3purchased) {
										MenuScript_Ram.money -= 25000;
										MenuScript_Ram.truck3purchased = true;

										PlayerPrefs.SetInt ("truck3purchased", 1);
					
										playbtn.transform.position = new Vector3 (0.86f, 0.15f, 0.3f);
					
										buybtn.transform.position = new Vector3 (1000f, 0.15f, 0.3f);
					
										selectedBikeData.selectedbike = "truck3";
								}
								if (trucknum == 4 && !MenuScript_Ram.truck4purchased) {
										MenuScript_Ram.money -= 35000;
										MenuScript_Ram.truck4purchased = true;

										PlayerPrefs.SetInt ("truck4purchased", 1);
					
										playbtn.transform.position = new Vector3 (0.86f, 0.15f, 0.3f);
					
										buybtn.transform.position = new Vector3 (1000f, 0.15f, 0.3f);
										selectedBikeData.selectedbike = "truck4";

								}
								// These lines run on every tap inside the buy button's rectangle,
								// whether or not a branch above matched. The money is saved under
								// "playermoney", and PlayerPrefs.Save writes the stored values to
								// disk.
								playermoney.text = "Money: $ " + MenuScript_Ram.money;
								available_txt.transform.position = new Vector3 (-2f, 0.09f, 0.3f);
								locked_txt.transform.position = new Vector3 (-2f, 0.12f, 0.3f);

								PlayerPrefs.SetInt ("playermoney", MenuScript_Ram.money);
								PlayerPrefs.Save ();

						}
				}
				// Press feedback: each control under the pointer is drawn at about 110% of its
				// base size until the release branch resets it. For example, at 1000 px wide, play
				// grows from 150 to 165 px.
				if (Input.GetMouseButtonDown (0)) {
						if (buybtn.GetScreenRect ().Contains (Input.mousePosition)) {
								buybtn.pixelInset = new Rect ((-1.1f * (Screen.width * 0.15f)) / 2, (-1.1f * (Screen.width * 0.15f)) / 2 / 2, 1.1f * Screen.width * 0.15f, 1.1f * Screen.width * 0.15f / 2);
						}
						if (playbtn.GetScreenRect ().Contains (Input.mousePosition)) {
								playbtn.pixelInset = new Rect ((-1.1f * (Screen.width * 0.15f)) / 2, (-1.1f * (Screen.width * 0.15f)) / 2, 1.1f * Screen.width * 0.15f, 1.1f * Screen.width * 0.15f);
						}
						// The arrows grow from 0.093 by 0.136 to 0.1 by 0.145 of the screen width.
						// A disabled arrow gets no feedback.
						if (arrow_right.GetScreenRect ().Contains (Input.mousePosition) && arrow_right.enabled) {
								arrow_right.pixelInset = new Rect ((-(Screen.width * 0.1f)) / 2, (-(Screen.width * 0.145f)) / 2, Screen.width * 0.1f, Screen.width * 0.145f);
						}
						if (arrow_left.GetScreenRect ().Contains (Input.mousePosition) && arrow_left.enabled) {
								arrow_left.pixelInset = new Rect ((-(Screen.width * 0.1f)) / 2, (-(Screen.width * 0.145f)) / 2, Screen.width * 0.1f, Screen.width * 0.145f);
						}
						if (helpbtn.GetScreenRect ().Contains (Input.mousePosition)) {
								helpbtn.pixelInset = new Rect ((-(Screen.width * 0.13f)) / 2, (-(Screen.width * 0.13f)) / 2, Screen.width * 0.13f, Screen.width * 0.13f);
						}
			
						if (helpClose.GetScreenRect ().Contains (Input.mousePosition)) {
								helpClose.pixelInset = new Rect ((-1.1f * (Screen.width * 0.1f)) / 2, (-1.1f * (Screen.width * 0.1f)) / 2, 1.1f * Screen.width * 0.1f, 1.1f * Screen.width * 0.1f);
						}
				}
		}
		
		void OnGUI ()
		{

				// The font sizes follow the screen width on every GUI pass; a screen 950 px wide
				// gives size 50.
				playermoney.fontSize = Screen.width / 19;
				truckcost.fontSize = Screen.width / 19;

		}

}
