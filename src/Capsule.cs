/*
 * Runs one timed taxi round. Main finds the scene objects, fills twelve named destinations with
 * their positions, reads the round time, control scheme and hand, and lays out the on-screen
 * controls. Each frame, Update turns touches, tilt or arrow taps into the signed speed viteza and
 * the turn rotatie, then moves and turns the car picked by name. It also counts down the static
 * clock and loads "scor" when the clock hits zero, points the guide arrow and flags arrival within
 * 18 units. OnGUI draws the clock, account box and fare prompts, and its Accept and Done buttons
 * carry the fare cycle through the flags cursa, customer and done. Update and OnGUI use objects
 * that Main finds, so Main must run before either of them.
 */
using UnityEngine;

using System;

[Serializable]
public class Capsule : MonoBehaviour {
	
	/// <summary>
	/// Scene objects looked up by name in Main. Update and OnGUI use them every frame with no null
	/// test, so each named object must exist in the scene.
	/// </summary>
	private GameObject volan;
	private GameObject steeringBar;
	private GameObject dnr;
	private GameObject acceleratie;
	private Ray ray;
	private RaycastHit hit;
	/// <summary>
	/// True while a touch drags the wheel. Only a Moved or Stationary touch that hits the wheel
	/// sets it, and any other phase on the wheel clears it.
	/// </summary>
	private bool vireaza; 
	/// <summary>
	/// Set by a Began touch on the slider and cleared by an Ended touch on it. While it is true,
	/// any touch in the throttle zone moves the slider.
	/// </summary>
	private bool accelereaza;
	/// <summary>
	/// Per-frame zone flags, cleared before the touch pass. If no touch lands in the wheel zone or
	/// the throttle zone, the wheel or the slider snaps back to its rest inset.
	/// </summary>
	private bool inStanga;
	private bool inDreapta;
	private GameObject myTaxi;
	/// <summary>
	/// Signed speed in world units per frame, not scaled by frame time: positive is forward and
	/// negative is reverse. It drives translation, turning and engine pitch.
	/// </summary>
	private float viteza;
	public float maxSpeed = 3.5f;
	/// <summary>
	/// This frame's turn in degrees, from tilt plus the wheel's offset.
	/// </summary>
	private float rotatie;
	private GameObject indicator;
	/// <summary>
	/// True only while the taxi is within 18 units of a white (pickup) indicator with no passenger.
	/// OnGUI then shows the fare and the Accept button.
	/// </summary>
	private bool cursa;
	public Font font1;
	/// <summary>
	/// Parallel arrays: the name at an index is shown under "Heading", and the position at the same
	/// index is where the indicator goes. Main fills indices 0 to 11.
	/// </summary>
	private UnityScript.Lang.Array destination = new UnityScript.Lang.Array();
	private UnityScript.Lang.Array destinationPos = new UnityScript.Lang.Array();
	private GameObject arrow;
	private bool account;
	private GameObject patrick;
	private int distance;
	/// <summary>
	/// Count of arrivals. increaseComplete limits it to one increment per accepted fare, and done
	/// enables the Done button.
	/// </summary>
	public int complete;
	public bool increaseComplete = true;
	public bool done;
	public int cash;
	private bool assignCash;
	/// <summary>
	/// The fare fixed at Accept, added to cash at Done.
	/// </summary>
	private int bcash;
	public int score;
	/// <summary>
	/// Static round clock in seconds. Main loads it from the display component, and Update counts
	/// it down and clamps it at 0.
	/// </summary>
	public static float time;
	/// <summary>
	/// Seconds shown within the current minute, in (0, 60].
	/// </summary>
	private float afisTimp;
	public float rot;
	private float fare;
	/// <summary>
	/// Static flag, true from Accept until Done, while a passenger rides.
	/// </summary>
	public static bool customer;
	/// <summary>
	/// control picks "accelerometer", "slide" or "buttons" input, and hand picks "right" or "left"
	/// layouts. Both are compared as exact strings, so any other value matches no branch.
	/// </summary>
	private string control;
	private string gpsul;
	private string hand;
	public GameObject sageatasus;
	public GameObject sageatajos;
	public Texture2D patrickTex1;
	public Texture2D patrickTex2;
	public bool tex1 = true;
	public GameObject patrickTexture;
	/// <summary>
	/// Index into destination and destinationPos for the fare being quoted or driven.
	/// </summary>
	private int randomNumber;
	public bool laliber;
	public Texture2D acceptbutt;
	public Texture2D donebutt;
	public int ran;
	public GameObject polRosu;
	public GameObject polAlbastru;
	public bool girofar = true;
	/// <summary>
	/// Frame counter for the light flash, running 0 to 7.
	/// </summary>
	public int gir;
	/// <summary>
	/// Seconds added up every frame by Update. The up arrow is tinted yellow only while this is at
	/// most 0.4.
	/// </summary>
	public float timpCol;
	/// <summary>
	/// Coast flag: while set, Update eases viteza toward zero.
	/// </summary>
	public bool scade;
	/// <summary>
	/// True until the first Done, which adds minwage once and clears it.
	/// </summary>
	public bool csute = true;
	/// <summary>
	/// One-time bonus for the chosen car, set by name in Main.
	/// </summary>
	public int minwage;
	public bool verifica = true;
	public GameObject guiblack;
	
	
	/// <summary>
	/// Finds the "guiblack" object and logs this object's name to the console.
	/// </summary>
	public void Start ()
	{
		guiblack = GameObject.Find("guiblack");
		
		print(name);
	}
	
		
	/// <summary>
	/// Runs in a fixed order: coast, pitch, tilt steering, lights, clock, arrow, wheel reset, touch
	/// input, rest snapping, speed from the slider, move and turn, passenger marker, then the
	/// arrival test. Steering reads the wheel inset as the previous frame left it, because touches
	/// move the wheel only after that read.
	/// </summary>
	public void Update ()
	{
		if (scade)
		{
			// The coast-down eases speed toward zero by a fraction each frame. It stops once a
			// down-arrow tap near standstill has put the car in reverse, or a forward-arrow tap
			// clears scade.
			viteza = Mathf.Lerp(viteza,0,1.5f*Time.deltaTime);
			
			if (viteza <= 0)
				scade = false;
		}
		
		// Pitch follows speed with a floor of 0.1 at standstill. At viteza 3.5, |3.5/9 + 0.1| ≈
		// 0.49, and at viteza −0.9 the sum is 0, so the pitch drops to 0.
		myTaxi.GetComponent<AudioSource>().pitch = Mathf.Abs(viteza/9+0.1f);
		
		// Nothing in this file lowers timpCol, so the arrow turns green 0.4 s after timpCol was
		// last at or below zero and stays green.
		timpCol += Time.deltaTime;
		if (timpCol <= 0.4f)
			sageatasus.GetComponent<GUITexture>().color = Color.yellow;
		else
			sageatasus.GetComponent<GUITexture>().color = Color.green;
		
		
		// Written as ×15/3, this is tilt × 5, so a full sideways tilt of 1 gives 5 degrees per
		// frame.
		rotatie = Input.acceleration.x * 15/3;
		// A grabbed wheel steers too, by its offset from the hand's rest x: 0.36·width, about its
		// throw to the right, turns as much as a full tilt.
		if (vireaza && hand == "right")
			rotatie += (volan.GetComponent<GUITexture>().pixelInset.x - Screen.width*0.31f)/(Screen.width*0.36f)*5;
		else if (vireaza && hand == "left")
			rotatie += (volan.GetComponent<GUITexture>().pixelInset.x - Screen.width*0.52f)/(Screen.width*0.36f)*5;
		
		//Flashing lights
		if (gir == 7)
			gir = 0;
		else
			gir++;
		
		// gir goes 0 to 7 and wraps, so the blue light shows for four frames and the red for the
		// next four. girofar is true in the red half. The flash speed depends on frame rate.
		if (gir <= 3)
		{
			polRosu.GetComponent<Light>().intensity = 0;
			polAlbastru.GetComponent<Light>().intensity = 8;
			girofar = false;
		}
		else if (gir > 3)
		{
			polRosu.GetComponent<Light>().intensity = 8;
			polAlbastru.GetComponent<Light>().intensity = 0;
			girofar = true;
		}
	
		
		laliber = true;
		// Because time is static, it holds its value across scene loads until Main sets it again.
		time -= Time.deltaTime;
		time = Mathf.Max(time,0);
		
		// Takes off every full minute but the current one. At time 125.3, CeilToInt(125.3/60) − 1
		// = 2, so afisTimp = 125.3 − 120 = 5.3.
		afisTimp = time - (Mathf.CeilToInt(time/60)-1)*60;
		
		// Once clamped to zero, the scene change to "scor" is asked for on each frame until it
		// takes place.
		if ((time <= 0))
		{
				Application.LoadLevel("scor");
		}
		
		if (gpsul == "doid")
			GameObject.Find("arrowc2").GetComponent<Renderer>().enabled = false;
		
		
		// Over the three writes, the arrow keeps the taxi's x and z and hangs 9 units above it.
		Vector3 arrowPosX = arrow.transform.position;
		arrowPosX.x = myTaxi.transform.position.x;
		arrow.transform.position = arrowPosX;
		
		Vector3 arrowPosY = arrow.transform.position;
		arrowPosY.y = myTaxi.transform.position.y+9;
		arrow.transform.position = arrowPosY;
		
		Vector3 arrowPosZ = arrow.transform.position;
		arrowPosZ.z = myTaxi.transform.position.z;
		arrow.transform.position = arrowPosZ;
		
		
		arrow.transform.LookAt(indicator.transform,new Vector3(0,0,0));
		
		
		Quaternion rotationWithY = arrow.transform.rotation;
		rotationWithY.y = arrow.transform.rotation.y;
		arrow.transform.rotation = rotationWithY;
		
		
		// Zeroing the x and z parts leaves a quaternion of the form (0, y, 0, w). That is a turn
		// about the vertical axis only, so the arrow stays level while facing the indicator.
		Quaternion rotationWithZ = arrow.transform.rotation;
		rotationWithZ.z = 0;
		arrow.transform.rotation = rotationWithZ;
		
		Quaternion rotationWithX = arrow.transform.rotation;
		rotationWithX.x = 0;
		arrow.transform.rotation = rotationWithX;
		
		
		// Spins the indicator 5 degrees per frame about its y axis.
		indicator.transform.Rotate(0,5,0);
		
		
		// Cleared here so that only this frame's touches can keep the wheel or slider away from
		// rest.
		inStanga = false;
		inDreapta = false;
		
		// This is the wheel's x before touches are handled each frame, the chosen hand's split
		// point. Touch handling below may move it again.
		float wheelX = Screen.width*0.0375f + Screen.width*0.3625f-Screen.height*0.08f;
		if (hand == "left")
			wheelX = Screen.width*0.2375f + Screen.width*0.3625f-Screen.height*0.08f;
		// Rect is a struct, so the inset is copied, changed and written back. Every inset edit in
		// this file follows this pattern.
		Rect wheelInset = volan.GetComponent<GUITexture>().pixelInset;
		wheelInset.x = wheelX;
		volan.GetComponent<GUITexture>().pixelInset = wheelInset;
		
		
		if (Input.touches.Length > 0)
		{
				if (hand == "right")
				{
					for (int i=0; i<Input.touches.Length; i++)
					{
						if ((control != "accelerometer"))
						{
							// Wheel zone for the right hand: x below 0.8·width and y below
							// 0.35·Screen.width (width, not height). On a 1280-wide screen that is
							// y < 448 px.
							if (Input.GetTouch(i).position.x < Screen.width*0.8f)
							if (Input.GetTouch(i).position.y < Screen.width*0.35f)
							{
							inStanga = true;
							// A Began, Ended or Canceled touch on the wheel puts it back at the
							// split point and ends the drag. Only a held or moving touch keeps
							// vireaza set.
							if (volan.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position))
							{
								if ((Input.GetTouch(i).phase == TouchPhase.Moved) || (Input.GetTouch(i).phase == TouchPhase.Stationary))
								{
									vireaza = true;
								}
								else
								{
									Rect resetInset = volan.GetComponent<GUITexture>().pixelInset;
									resetInset.x = Screen.width*0.0375f + Screen.width*0.3625f-Screen.height*0.08f;
									volan.GetComponent<GUITexture>().pixelInset = resetInset;
									vireaza = false;
								}
							}
							else
							{
								// A touch in the zone that misses the wheel resets its x but
								// leaves vireaza as it was.
								Rect resetInset = volan.GetComponent<GUITexture>().pixelInset;
								resetInset.x = Screen.width*0.0375f + Screen.width*0.3625f-Screen.height*0.08f;
								volan.GetComponent<GUITexture>().pixelInset = resetInset;
							}
	
							if (vireaza)
							{	
								// While dragging, the wheel's left edge sits 0.08·width left of
								// the finger, clamped to 0.0375–0.67·width. At 1280 wide, a touch
								// at x = 700 gives 700 − 102.4 = 597.6.
								if (Input.GetTouch(i).position.x > Screen.width*0.0375f + Screen.width*0.3625f-Screen.height*0.08f)				
								{
									Rect newInset = volan.GetComponent<GUITexture>().pixelInset;
									newInset.x = Mathf.Min(Input.GetTouch(i).position.x - Screen.width*0.08f,Screen.width*0.67f);
									volan.GetComponent<GUITexture>().pixelInset = newInset;
								}
								else
								{
									Rect newInset = volan.GetComponent<GUITexture>().pixelInset;
									newInset.x = Mathf.Max(Input.GetTouch(i).position.x - Screen.width*0.08f,Screen.width*0.0375f);
									volan.GetComponent<GUITexture>().pixelInset = newInset;
								}
							}
				
							}
						}
			
						// Throttle zone for the right hand: any touch right of 0.8·width. It also
						// counts in accelerometer mode, where the wheel code above is skipped.
						if ((control == "slide") || (control == "accelerometer"))
						{		
							if (Input.touches.Length > 0)
							if (Input.GetTouch(i).position.x > Screen.width*0.8f)
							{
							inDreapta = true;
							if (acceleratie.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position))
							{
								// Only Began and Ended change the grab. A Moved touch leaves
								// accelereaza as it was.
								if (Input.GetTouch(i).phase == TouchPhase.Began)
								{
									accelereaza = true;
								}
								else if (Input.GetTouch(i).phase == (TouchPhase.Ended))
								{
									accelereaza = false;
								}			
							}					
				
								if (accelereaza)
								{	
									// The slider centres on the finger by taking off half its
									// 0.0875·height size, clamped to 0.104–0.904·height. At height
									// 720, a touch at y = 500 gives 500 − 31.5 = 468.5.
									if (Input.GetTouch(i).position.y > Screen.height*0.104f+Screen.height*0.25f-Screen.height*0.0437f)				
									{
										Rect newInset = acceleratie.GetComponent<GUITexture>().pixelInset;
										newInset.y = Mathf.Min(Input.GetTouch(i).position.y-Screen.height*0.0875f/2,Screen.height*0.904f);
										acceleratie.GetComponent<GUITexture>().pixelInset = newInset;
									}
									else
									{
										Rect newInset = acceleratie.GetComponent<GUITexture>().pixelInset;
										newInset.y = Mathf.Max(Input.GetTouch(i).position.y-Screen.height*0.0875f/2,Screen.height*0.104f);
										acceleratie.GetComponent<GUITexture>().pixelInset = newInset;
									}
								}
							}
						}
						else if (control == "buttons")
						{
							// Arrow buttons act only on Began, so one tap is one step however long
							// it is held.
							if (Input.GetTouch(i).phase == TouchPhase.Began)
							{
								if (sageatasus.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position))
								{			
									if (viteza < maxSpeed)
									{
										// Each up tap adds an eighth of maxSpeed, 0.4375 at 3.5,
										// and stops any coast.
										viteza += maxSpeed/8;	
										scade = false;
									}
								}
								
								if (sageatajos.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position))
								{
									// Above 0.05, a down tap starts the coast. At or below 0.05,
									// each tap takes maxSpeed/7.7 from viteza (≈ 0.45 at 3.5),
									// which gives reverse.
									if (viteza > 0.05f)
									{
										scade = true;
									}				
									else 	
										viteza -= maxSpeed/7.7f;
								}
							}							
						}				
					}
				}
				
				else if (hand == "left")
				{
					// Same as the right-hand loop, mirrored: the wheel zone is x > 0.2·width with
					// its split point at 0.6·width − 0.08·height, and the throttle zone is x <
					// 0.2·width.
					for (int i=0; i<Input.touches.Length; i++)
					{
						if ((control != "accelerometer"))
						{
							if (Input.GetTouch(i).position.x > Screen.width*0.2f)
							if (Input.GetTouch(i).position.y < Screen.width*0.35f)
							{
							inStanga = true;
							if (volan.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position))
							{
								if ((Input.GetTouch(i).phase == TouchPhase.Moved) || (Input.GetTouch(i).phase == TouchPhase.Stationary))
								{
									vireaza = true;
								}
								else
								{
									Rect resetInset = volan.GetComponent<GUITexture>().pixelInset;
									resetInset.x = Screen.width*0.2375f + Screen.width*0.3625f-Screen.height*0.08f;
									volan.GetComponent<GUITexture>().pixelInset = resetInset;
									vireaza = false;
								}
							}
							else
							{
								Rect resetInset = volan.GetComponent<GUITexture>().pixelInset;
								resetInset.x = Screen.width*0.2375f + Screen.width*0.3625f-Screen.height*0.08f;
								volan.GetComponent<GUITexture>().pixelInset = resetInset;
							}
	
							if (vireaza)
							{	
								// The left wheel's left edge is clamped to 0.2375–0.8825·width.
								if (Input.GetTouch(i).position.x > Screen.width*0.2375f + Screen.width*0.3625f-Screen.height*0.08f)				
								{
									Rect newInset = volan.GetComponent<GUITexture>().pixelInset;
									newInset.x = Mathf.Min(Input.GetTouch(i).position.x - Screen.width*0.08f,Screen.width*0.8825f);
									volan.GetComponent<GUITexture>().pixelInset = newInset;
								}
								else if (Input.GetTouch(i).position.x <= Screen.width*0.2375f + Screen.width*0.3625f-Screen.height*0.08f)
								{
									Rect newInset = volan.GetComponent<GUITexture>().pixelInset;
									newInset.x = Mathf.Max(Input.GetTouch(i).position.x - Screen.width*0.08f,Screen.width*0.2375f);
									volan.GetComponent<GUITexture>().pixelInset = newInset;
								}
							}
				
							}
						}
			
						if ((control == "slide") || (control == "accelerometer"))
						{				
							if (Input.touches.Length > 0)
							if (Input.GetTouch(i).position.x < Screen.width*0.2f)
							{
							inDreapta = true;
							if (acceleratie.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position))
							{
								if (Input.GetTouch(i).phase == TouchPhase.Began)
								{
									accelereaza = true;
								}
								else if (Input.GetTouch(i).phase == (TouchPhase.Ended))
								{
									accelereaza = false;
								}			
							}					
				
								if (accelereaza)
								{	
									if (Input.GetTouch(i).position.y > Screen.height*0.104f+Screen.height*0.25f-Screen.height*0.0437f)				
									{
										Rect newInset = acceleratie.GetComponent<GUITexture>().pixelInset;
										newInset.y = Mathf.Min(Input.GetTouch(i).position.y-Screen.height*0.0875f/2,Screen.height*0.904f);
										acceleratie.GetComponent<GUITexture>().pixelInset = newInset;
									}
									else
									{
										Rect newInset = acceleratie.GetComponent<GUITexture>().pixelInset;
										newInset.y = Mathf.Max(Input.GetTouch(i).position.y-Screen.height*0.0875f/2,Screen.height*0.104f);
										acceleratie.GetComponent<GUITexture>().pixelInset = newInset;
									}
								}
							}
						}
						else if (control == "buttons")
						{
							// The arrow-button rules are the same as for the right hand. Only the
							// button positions set in Main differ.
							if (Input.GetTouch(i).phase == TouchPhase.Began)
							{
								if (sageatasus.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position))
								{			
									if (viteza < maxSpeed)
									{
										viteza += maxSpeed/8;	
										scade = false;
									}
								}
								
								if (sageatajos.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position))
								{
									if (viteza > 0.05f)
									{
										scade = true;
									}				
									else 	
										viteza -= maxSpeed/7.7f;
								}
							}							
						}				
					}
				}
		}
		
		
		// The else binds to the inner if, so both rest positions, 0.31·width and 0.52·width, apply
		// only when no touch was in the wheel zone.
		if (!inStanga)
		if (hand == "right")
		{
			Rect restInset = volan.GetComponent<GUITexture>().pixelInset;
			restInset.x = Screen.width*0.31f;
			volan.GetComponent<GUITexture>().pixelInset = restInset;
		}
		else if (hand == "left")
		{
			Rect restInset = volan.GetComponent<GUITexture>().pixelInset;
			restInset.x = Screen.width*0.52f;
			volan.GetComponent<GUITexture>().pixelInset = restInset;
		}
		
		// 0.3103·height is the same rest y that Main gives the slider and the split point the
		// touch code uses.
		if (!inDreapta)
		{
			Rect restAccelInset = acceleratie.GetComponent<GUITexture>().pixelInset;
			restAccelInset.y = Screen.height*0.3103f;
			acceleratie.GetComponent<GUITexture>().pixelInset = restAccelInset;
		}
		
		// The else-ifs bind to the inner if, so all three bands apply only in slide or
		// accelerometer mode. Between 0.3 and 0.32·height, which holds the 0.3103 rest, speed
		// coasts. At exactly 0.3 or 0.32·height no band matches, and viteza keeps its last value.
		if ((control == "slide") || (control == "accelerometer"))
		if (acceleratie.GetComponent<GUITexture>().pixelInset.y > Screen.height*0.3f && (acceleratie.GetComponent<GUITexture>().pixelInset.y < Screen.height*0.32f))
				{
					viteza = Mathf.Lerp(viteza,0,1.5f*Time.deltaTime);
				}
		else if (acceleratie.GetComponent<GUITexture>().pixelInset.y > Screen.height*0.32f)
		{
			// The slider's y inset maps to forward speed, maxSpeed at its 0.904·height top clamp. At
			// inset 0.5·height with maxSpeed 3.5: (0.5 − 0.104)·3.5/0.8 ≈ 1.73 units per frame.
			viteza = (acceleratie.GetComponent<GUITexture>().pixelInset.y/Screen.height-0.104f)*maxSpeed/0.8f;
		}	
		else if (acceleratie.GetComponent<GUITexture>().pixelInset.y < Screen.height*0.3f)
		{
			// Reverse speed grows as the slider drops below 0.25·height. At the 0.104·height floor
			// with maxSpeed 3.5: −(0.146)·3.5/0.7 ≈ −0.73 per frame.
			viteza = -((Screen.height*0.25f - acceleratie.GetComponent<GUITexture>().pixelInset.y)/Screen.height)*maxSpeed/0.7f;
			print("da");
		}	
		
		// The axis and sign of travel are picked by the car's name. A car whose name is not listed
		// is not moved.
		if ((myTaxi.name == "Bewner") || (myTaxi.name == "Nexion") || (myTaxi.name == "DeKram") || (myTaxi.name == "Sewrool"))
		myTaxi.gameObject.transform.Translate(0, 0, -viteza);
        else if (myTaxi.name == "Fiorria")
		myTaxi.gameObject.transform.Translate(0, -viteza, 0);
		else if (myTaxi.name == "Lorgwinn")
		myTaxi.gameObject.transform.Translate(0, 0, viteza);
		
		// These cars turn only at viteza ≥ 0.5 or below 0. In reverse the turn is mirrored, so the
		// same input steers the other way. Between 0 and 0.5 the car does not turn.
		if ((myTaxi.name == "Bewner") || (myTaxi.name == "DeKram") || (myTaxi.name == "Sewrool") || (myTaxi.name == "Lorgwinn") || (myTaxi.name == "Nexion"))
		{
			if ((viteza >= 0.5f))
        	myTaxi.gameObject.transform.Rotate(0, rotatie, 0); 
			else if ((viteza < 0))
			myTaxi.gameObject.transform.Rotate(0, -rotatie, 0); 
		}
		else if	(myTaxi.name == "Fiorria")
		{
			// This car turns about its local z axis and stops turning while |viteza| < 0.5.
			if ((viteza >= 0.5f))
			myTaxi.gameObject.transform.Rotate(0, 0, -rotatie); 
			else if ((viteza < -0.5f))
			myTaxi.gameObject.transform.Rotate(0, 0, rotatie); 		
		}
        
        if(Physics.Raycast(myTaxi.transform.position, myTaxi.transform.TransformDirection(new Vector3(0, 0, -5000)), out hit, 5000)) {
			if (hit.transform.name != "Cube")
			{
			}
        }
		
		// A blue indicator means a passenger is on board, so the passenger model is moved out of
		// sight at y = −100. Otherwise it stands 15 units along +x from the pickup and faces it.
		if (indicator.GetComponent<Renderer>().material.color == Color.blue)
		{
			Vector3 hiddenPos = patrick.transform.position;
			hiddenPos.y = -100;
			patrick.transform.position = hiddenPos;
		}
		else
		{
			Vector3 patrickPos = patrick.transform.position;
			patrickPos.x = indicator.transform.position.x+15;
			patrickPos.y = indicator.transform.position.y;
			patrickPos.z = indicator.transform.position.z;
			patrick.transform.position = patrickPos;
			patrick.transform.LookAt(indicator.transform.position);
		}


		// The arrow's yaw is made relative to the camera's yaw. With the camera at 90° and the
		// arrow at 30°, rot is 60.
		rot = - arrow.transform.localEulerAngles.y+Camera.main.transform.localEulerAngles.y;
		
		// Arrival is 18 world units of straight-line distance from the indicator. With no
		// passenger it opens the fare prompt. With a passenger it marks the drop-off.
		if (Vector3.Distance(indicator.transform.position,myTaxi.transform.position) <= 18)
		{
			if (!customer)
			{
				cursa = true;
			}
			
			else if (customer)
			{
				// Accept sets increaseComplete, so complete rises once per fare however many
				// frames the taxi stays in range.
				if (increaseComplete)
				{
					complete ++;
					increaseComplete = false;
				}
				done = true;
			}
		}
		else
		{
			// Leaving range hides the pickup prompt but leaves done set, so the Done button stays
			// until it is pressed.
			cursa = false;
		}

	}


	/// <summary>
	/// Immediate-mode GUI, redrawn every event. Skin settings are changed in place and carry over
	/// between the boxes drawn after them.
	/// </summary>
	public void OnGUI () 
	{
	
		// With timeScale at 0 nothing is drawn, which also hides the fare buttons.
		if (Time.timeScale != 0)
		{
				
				GUI.backgroundColor = new Color(0,0,0,0);
				GUI.skin.box.fontSize = (int)(Screen.width*0.035f);
				GUI.skin.box.fontStyle = FontStyle.Normal;
				GUI.skin.box.font = font1;
				GUI.skin.box.alignment = TextAnchor.LowerLeft;
				
				GUI.skin.button.fontSize = (int)(Screen.width*0.035f);
				GUI.skin.button.fontStyle = FontStyle.Normal;
				GUI.skin.button.font = font1;
				GUI.skin.button.alignment = TextAnchor.LowerLeft;
				
				GUI.skin.box.font = font1;
				
				if (hand == "right")
				{
					// RepeatButton is true only while it is held, so the account box shows only
					// while the finger stays on it.
					if(GUI.RepeatButton(new Rect(Screen.width*0.05f,Screen.height*0.5f,Screen.width*0.2f,Screen.height*0.1f),"Account"))
					{
						GUI.backgroundColor = new Color(1,1,1,1);
						GUI.skin.box.alignment = TextAnchor.MiddleCenter;
						// The +0.1 keeps the divisor above zero. With cash 1500 and complete 2,
						// 1500/2.1 ≈ 714.3, so the score is 715. With complete 0 the score is ten
						// times cash.
						score = Mathf.CeilToInt(cash/(complete+0.1f));
						GUI.Box(new Rect(Screen.width*0.3f,Screen.height*0.25f,Screen.width*0.4f,Screen.height*0.3f),"Cash: $" + cash + "\n Missions Completed: " + complete + " \n Score: " + score);
					}
				}
				
				else if (hand == "left")
				{
					if(GUI.RepeatButton(new Rect(Screen.width*0.8f,Screen.height*0.5f,Screen.width*0.2f,Screen.height*0.1f),"Account"))
					{
						GUI.backgroundColor = new Color(1,1,1,1);
						GUI.skin.box.alignment = TextAnchor.MiddleCenter;
						score = Mathf.CeilToInt(cash/(complete+0.1f));
						GUI.Box(new Rect(Screen.width*0.3f,Screen.height*0.25f,Screen.width*0.4f,Screen.height*0.3f),"Cash: $" + cash + "\n Missions Completed: " + complete + " \n Score: " + score);
					}
				}
				
				
				GUI.backgroundColor = new Color(0,0,0,0);
				GUI.skin.box.alignment = TextAnchor.LowerLeft;
				GUI.color = Color.red;
				GUI.skin.box.fontSize = (int)(Screen.width*0.05f);
				
				if (hand == "right")
				{
				// Minutes come from the same ceiling as afisTimp, and seconds are rounded up and
				// padded to two digits below 10.
				if (time <= 0)
						GUI.Box(new Rect(Screen.width*0.7f,Screen.height*0.05f,Screen.width*0.2f,Screen.height*0.1f),"0:00");
					else
					{
						if (Mathf.CeilToInt(afisTimp) < 10)
						{
							// At time 125.3, minutes are 2 and CeilToInt(5.3) = 6, so the clock
							// reads "2:06".
							GUI.Box(new Rect(Screen.width*0.7f,Screen.height*0.05f,Screen.width*0.2f,Screen.height*0.1f),(Mathf.CeilToInt(time/60)-1) + ":0" + Mathf.CeilToInt(afisTimp));
						}
						else
						{
							GUI.Box(new Rect(Screen.width*0.7f,Screen.height*0.05f,Screen.width*0.2f,Screen.height*0.1f),(Mathf.CeilToInt(time/60)-1) + ":" + Mathf.CeilToInt(afisTimp));

						}
					}
				}
				else if (hand == "left")
				{
					if (time <= 0)
						GUI.Box(new Rect(Screen.width*0.3f,Screen.height*0.05f,Screen.width*0.2f,Screen.height*0.1f),"0:00");
					else
					{
						if (Mathf.CeilToInt(afisTimp) < 10)
						{
							GUI.Box(new Rect(Screen.width*0.3f,Screen.height*0.05f,Screen.width*0.2f,Screen.height*0.1f),(Mathf.CeilToInt(time/60)-1) + ":0" + Mathf.CeilToInt(afisTimp));
						}
						else
						{
							GUI.Box(new Rect(Screen.width*0.3f,Screen.height*0.05f,Screen.width*0.2f,Screen.height*0.1f),(Mathf.CeilToInt(time/60)-1) + ":" + Mathf.CeilToInt(afisTimp));

						}
					}
				}
				
				
				// The distance is rounded up and then divided as integers. At 400.2 units:
				// CeilToInt gives 401, 401/3 = 133, and the fare shown is 133·3 = 399.
				distance = Mathf.CeilToInt(Vector3.Distance(myTaxi.transform.position,(Vector3)destinationPos[randomNumber]))/3;
				
				// With no passenger, the fare prompt shows only near a pickup. With a passenger,
				// the heading and distance always show.
				if (!customer)
				{
					if (cursa)
					{
						GUI.skin.box.fontSize = (int)(Screen.width*0.035f);
						GUI.skin.box.fontStyle = FontStyle.Normal;
						GUI.skin.box.font = font1;
						GUI.skin.box.alignment = TextAnchor.LowerLeft;
				
						GUI.color = Color.yellow;
						
						if (hand == "right")
						{
							GUI.Box (new Rect (Screen.width*0.025f,Screen.height*0.05f,Screen.width*0.5f,Screen.height*0.1f),"Heading: " + destination[randomNumber]);
							GUI.Box (new Rect (Screen.width*0.025f,Screen.height*0.15f,Screen.width*0.5f,Screen.height*0.1f),"Fare: $" + distance*3);
						}
						else if (hand == "left")
						{
							GUI.Box (new Rect (Screen.width*0.6f,Screen.height*0.05f,Screen.width*0.5f,Screen.height*0.1f),"Heading: " + destination[randomNumber]);
							GUI.Box (new Rect (Screen.width*0.6f,Screen.height*0.15f,Screen.width*0.5f,Screen.height*0.1f),"Fare: $" + distance*3);
						}
						
						GUI.skin.button.fontStyle = FontStyle.Normal;
						GUI.skin.button.font = font1;
						GUI.skin.button.alignment = TextAnchor.LowerLeft;		
						GUI.skin.button.fontSize = (int)(Screen.width*0.035f);	
						
						if (hand == "right")
						{
							// Accepting swaps the passenger texture, turns the marker blue and
							// moves it to the destination quoted under "Heading".
							if (GUI.Button(new Rect(Screen.width*0.15f,Screen.height*0.35f,Screen.width*0.2f,Screen.height*0.1f),acceptbutt))
							{
								// Each Accept alternates the passenger model between its two
								// textures.
								if (tex1)
								{
									patrickTexture.GetComponent<Renderer>().material.mainTexture = patrickTex2;
									tex1 = false;
								}
								else if (!tex1)
								{
									patrickTexture.GetComponent<Renderer>().material.mainTexture = patrickTex1;
									tex1 = true;

								}
								// Blue marks the indicator as a destination, which hides the
								// passenger model in Update.
								indicator.GetComponent<Renderer>().material.color = Color.blue;
								indicator.transform.position = (Vector3)destinationPos[randomNumber];

								increaseComplete = true;
								customer = true;
								// The fare is fixed from the distance computed this frame, to the
								// destination shown under "Heading" where the marker now stands.
								bcash = distance*3;
							}
						}
						else if (hand == "left")
						{
							if (GUI.Button(new Rect(Screen.width*0.75f,Screen.height*0.35f,Screen.width*0.2f,Screen.height*0.1f),acceptbutt))
							{
								if (tex1)
								{
									patrickTexture.GetComponent<Renderer>().material.mainTexture = patrickTex2;
									tex1 = false;
								}
								else if (!tex1)
								{
									patrickTexture.GetComponent<Renderer>().material.mainTexture = patrickTex1;
									tex1 = true;

								}
								indicator.GetComponent<Renderer>().material.color = Color.blue;
								indicator.transform.position = (Vector3)destinationPos[randomNumber];

								increaseComplete = true;
								customer = true;
								bcash = distance*3;
							}
						}
					}
				}
				else if (customer)
				{
					GUI.backgroundColor = new Color(0,0,0,0);
					GUI.skin.box.fontStyle = FontStyle.Normal;
					GUI.skin.box.fontSize = (int)(Screen.width*0.035f);
					GUI.skin.box.font = font1;
					GUI.skin.box.alignment = TextAnchor.LowerLeft;

					GUI.color = Color.yellow;
					
					if (hand == "right")
					{
						GUI.Box (new Rect (Screen.width*0.025f,Screen.height*0.05f,Screen.width*0.5f,Screen.height*0.1f),"Heading: " + destination[randomNumber]);
						GUI.Box (new Rect (Screen.width*0.025f,Screen.height*0.15f,Screen.width*0.5f,Screen.height*0.1f),"Distance: " + distance);
					}
					else if (hand == "left")
					{
						GUI.Box (new Rect (Screen.width*0.6f,Screen.height*0.05f,Screen.width*0.5f,Screen.height*0.1f),"Heading: " + destination[randomNumber]);
						GUI.Box (new Rect (Screen.width*0.6f,Screen.height*0.15f,Screen.width*0.5f,Screen.height*0.1f),"Distance: " + distance);
					}
					
					GUI.color = Color.white;
    
					if (done)
					{
						if (hand == "right")
						{
							// Done places the next pickup, banks the fare and clears the passenger
							// flags.
							if (GUI.Button(new Rect(Screen.width*0.15f,Screen.height*0.35f,Screen.width*0.33f,Screen.height*0.1f),donebutt))
							{				
								ran = randomNumber;
								randomNumber = UnityEngine.Random.Range(0,11);
								// A draw equal to the destination just reached is moved up by one,
								// so the pickup index always differs from the last drop-off. It
								// can reach 11: with ran 10 and a draw of 10, the index becomes
								// 11. Draws run 0–10, so the < 11 branch always takes the bump.
								if (randomNumber == ran)
								{
									if (randomNumber < 11)
									{
										randomNumber = randomNumber + 1;
									}
									else if (randomNumber == 11)
									{
										randomNumber = randomNumber - 1;
									}
								}
								// White marks the indicator as a pickup again, so the passenger
								// model reappears beside it.
								indicator.GetComponent<Renderer>().material.color = Color.white;
								indicator.transform.position = (Vector3)destinationPos[randomNumber];
								// The next fare's destination, quoted at that pickup. Range(int,int)
								// excludes the upper bound, so this picks one of indices 0..10.
								randomNumber = UnityEngine.Random.Range(0,11);


								// The car's bonus goes in only on the first drop-off. If the car's
								// bonus is 500 and the first fare is 399, cash becomes 899.
								cash += bcash;
								
								if (csute)
								{
									cash += minwage;
									csute = false;
								}
																
								// The stored "cash" key rises by what this drop-off earned: the
								// round's total less the total saved at the last drop-off.
								PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")+cash-(int)PlayerPrefs.GetFloat("scorul"));
								// Worked through: with a stored "cash" of 2000, a "scorul" of 0
								// and a round total of 899, the key becomes 2899 and "scorul" 899.
								// At the next total of 1200 it becomes 2899 + 1200 − 899 = 3200.
								PlayerPrefs.SetFloat("scorul",cash);
								PlayerPrefs.Save();
								
								// Back to looking for a pickup. The indicator is white again, so
								// cursa can be set when the taxi comes near it.
								customer = false;
								done = false;
							}
						}
						else if (hand == "left")
						{
							// Same drop-off steps as the right-hand branch. Only the button
							// position differs.
							if (GUI.Button(new Rect(Screen.width*0.75f,Screen.height*0.35f,Screen.width*0.33f,Screen.height*0.1f),donebutt))
							{				
								ran = randomNumber;
								randomNumber = UnityEngine.Random.Range(0,11);
								if (randomNumber == ran)
								{
									if (randomNumber < 11)
									{
										randomNumber = randomNumber + 1;
									}
									else if (randomNumber == 11)
									{
										randomNumber = randomNumber - 1;
									}
								}
								indicator.GetComponent<Renderer>().material.color = Color.white;
								indicator.transform.position = (Vector3)destinationPos[randomNumber];
								randomNumber = UnityEngine.Random.Range(0,11);


								cash += bcash;
								
								if (csute)
								{
									cash += minwage;
									csute = false;
								}
																
								PlayerPrefs.SetInt("cash",PlayerPrefs.GetInt("cash")+cash-(int)PlayerPrefs.GetFloat("scorul"));
								PlayerPrefs.SetFloat("scorul",cash);
								PlayerPrefs.Save();
								
								customer = false;
								done = false;
							}
						}
					}
				}
				
		}
	
	}
	
	
	/// <summary>
	/// Setup that Update and OnGUI depend on. It reads PlayerPrefs "car" and "hand" and the display
	/// component on "background", then places and sizes the controls for the chosen scheme.
	/// </summary>
	public void Main ()
	{
		// The stored "car" string must name an object in the scene. Its name then picks the car's
		// travel axis, height and bonus.
		myTaxi = GameObject.Find(PlayerPrefs.GetString("car"));
		
		volan = GameObject.Find("volan");
		steeringBar = GameObject.Find("steeringBar");
		dnr = GameObject.Find("DNR");
		acceleratie = GameObject.Find("acceleratie");
		indicator = GameObject.Find("indicator");
		patrick = GameObject.Find("Patrick");
		arrow = GameObject.Find("arrow2");
		
		// Names and positions share indices, so any new destination needs both entries at the same
		// index. The pickup bump in OnGUI can reach index 11.
		destination[0] = "Bill's Stores";
		destination[1] = "Fat burgers";
		destination[2] = "BayView Hotel";
		destination[3] = "Sir Nelson Park";
		destination[4] = "Astor City Hall";
		destination[5] = "Marvin's Condos";
		destination[11] = "Villa de Vince";
		destination[7] = "City Library";
		destination[8] = "Fitness Center";
		destination[9] = "Bolton Bank";
		destination[10] = "Bolton Beach";
		destination[6] = "Ocean Isthmus";
		
			destinationPos[0] = new Vector3(702.45f,68.12999f,317.644f);
			destinationPos[1] = new Vector3(514.5516f,68.12999f,360.1947f);
			destinationPos[2] = new Vector3(748.8111f,68.12999f,739.6049f);
			destinationPos[3] = new Vector3(374.1905f,68.12999f,1016.46f);
			destinationPos[4] = new Vector3(362.4592f,68.12999f,814.3826f);
			destinationPos[5] = new Vector3(794.4766f,68.12999f,564.9573f);
			destinationPos[11] = new Vector3(1471.727f,68.12999f,709.3857f);
			destinationPos[7] = new Vector3(1232.112f,68.12999f,395.4438f);
			destinationPos[8] = new Vector3(1569.118f,68.12999f,472.1573f);
			destinationPos[9] = new Vector3(1598.982f,68.12999f,769.6155f);
			destinationPos[10] = new Vector3(1582.537f,68.12999f,1201.55f);
			destinationPos[6] = new Vector3(882.6498f,68.12999f,1496.077f);
		
		cash = 0;
		// The round length and control scheme come from the display component on "background". An
		// object without it fails here.
		time = GameObject.Find("background").GetComponent<display>().timp;
		control = GameObject.Find("background").GetComponent<display>().control;
		gpsul = "treid";
		hand = PlayerPrefs.GetString("hand");
		
		sageatasus = GameObject.Find("sageatasus");
		sageatajos = GameObject.Find("sageatajos");
		patrickTexture = GameObject.Find("patrickDefault");
		
		
		// The first fare's destination, one of indices 0 to 10.
		randomNumber = UnityEngine.Random.Range(0,11);
		
		// Resetting "scorul" to zero lets the first Done add the whole round total to the stored
		// "cash".
		PlayerPrefs.SetFloat("scorul",0);
		PlayerPrefs.Save();
		
		polRosu = GameObject.Find("polRosu");
		polAlbastru = GameObject.Find("polAlbastru");
		// The engine sound starts here. Update then changes its pitch with speed every frame.
		myTaxi.GetComponent<AudioSource>().Play();
		
		// Sets a fixed starting height for each named car. A car whose name is not listed keeps
		// its scene height.
		if ((myTaxi.name == "Bewner") ||  (myTaxi.name == "DeKram") || (myTaxi.name == "Fiorria") || (myTaxi.name == "Nexion") || (myTaxi.name == "Sewrool"))
		{
			Vector3 taxiPos = myTaxi.transform.position;
			taxiPos.y = 68.08f;
			myTaxi.transform.position = taxiPos;
		}
		else if (myTaxi.name == "Lorgwinn")
		{
			Vector3 taxiPos = myTaxi.transform.position;
			taxiPos.y = 71.12f;
			myTaxi.transform.position = taxiPos;
		}
		
		
		// Bonus added to cash once, at the first drop-off, by car name.
		if (myTaxi.name == "Bewner")
			minwage = 500;
		else if (myTaxi.name == "Nexion")
			minwage = 750;
		else if (myTaxi.name == "Sewrool")
			minwage = 1000;
		else if (myTaxi.name == "DeKram")
			minwage = 1250;
		else if (myTaxi.name == "Lorgwinn")
			minwage = 1500;
		else if (myTaxi.name == "Fiorria")
			minwage = 2000;
		
		
		// In accelerometer mode the steering bar and wheel get zero size at the origin. Update
		// still moves the wheel's x, but the wheel has no size.
		if (control == "accelerometer")
		{
			Rect barHeightInset = steeringBar.GetComponent<GUITexture>().pixelInset;
			barHeightInset.height = Screen.height*0;
			steeringBar.GetComponent<GUITexture>().pixelInset = barHeightInset;
			
			Rect barWidthInset = steeringBar.GetComponent<GUITexture>().pixelInset;
			barWidthInset.width = Screen.width*0;
			steeringBar.GetComponent<GUITexture>().pixelInset = barWidthInset;
		
			Rect barXInset = steeringBar.GetComponent<GUITexture>().pixelInset;
			barXInset.x = Screen.width*0;
			steeringBar.GetComponent<GUITexture>().pixelInset = barXInset;
			
			Rect barYInset = steeringBar.GetComponent<GUITexture>().pixelInset;
			barYInset.y = Screen.height*0;
			steeringBar.GetComponent<GUITexture>().pixelInset = barYInset;
				
			Rect wheelHeightInset = volan.GetComponent<GUITexture>().pixelInset;
			wheelHeightInset.height = Screen.height*0;
			volan.GetComponent<GUITexture>().pixelInset = wheelHeightInset;
			
			Rect wheelWidthInset = volan.GetComponent<GUITexture>().pixelInset;
			wheelWidthInset.width = Screen.height*0;
			volan.GetComponent<GUITexture>().pixelInset = wheelWidthInset;
		
			Rect wheelXInset = volan.GetComponent<GUITexture>().pixelInset;
			wheelXInset.x = Screen.width*0;
			volan.GetComponent<GUITexture>().pixelInset = wheelXInset;
			
			Rect wheelYInset = volan.GetComponent<GUITexture>().pixelInset;
			wheelYInset.y = Screen.height*0;
			volan.GetComponent<GUITexture>().pixelInset = wheelYInset;
		}
		// The slider is 0.208·height wide and its x takes off half that width, so its centre
		// matches the track's centre. The track runs 0.04·width wide from 0.875·width on the right
		// (0.075·width on the left), so both centre at 0.895·width (0.095·width).
		if ((control == "slide") || (control == "accelerometer"))
		{
			if (hand == "right")
			{
			Rect accelHeightInset = acceleratie.GetComponent<GUITexture>().pixelInset;
			accelHeightInset.height = Screen.height*0.0875f;
			acceleratie.GetComponent<GUITexture>().pixelInset = accelHeightInset;

			Rect accelWidthInset = acceleratie.GetComponent<GUITexture>().pixelInset;
			accelWidthInset.width = Screen.height*0.208f;
			acceleratie.GetComponent<GUITexture>().pixelInset = accelWidthInset;

			Rect accelXInset = acceleratie.GetComponent<GUITexture>().pixelInset;
			// At 1280×720, x = 1145.6 − 74.88 = 1070.7 and the slider is 149.8 px wide, centred at
			// 1145.6 = 0.895·1280.
			accelXInset.x = Screen.width*0.875f + Screen.width*0.02f-Screen.height*0.104f;
			acceleratie.GetComponent<GUITexture>().pixelInset = accelXInset;

			Rect accelYInset = acceleratie.GetComponent<GUITexture>().pixelInset;
			accelYInset.y = Screen.height*0.104f+Screen.height*0.25f-Screen.height*0.0437f;
			acceleratie.GetComponent<GUITexture>().pixelInset = accelYInset;

			Rect dnrHeightInset = dnr.GetComponent<GUITexture>().pixelInset;
			// The track runs from 0.104·height up to 0.989·height. That covers the slider's clamp
			// range of 0.104–0.904·height plus its own 0.0875·height.
			dnrHeightInset.height = Screen.height*0.885f;
			dnr.GetComponent<GUITexture>().pixelInset = dnrHeightInset;

			Rect dnrWidthInset = dnr.GetComponent<GUITexture>().pixelInset;
			dnrWidthInset.width = Screen.width*0.04f;
			dnr.GetComponent<GUITexture>().pixelInset = dnrWidthInset;

			Rect dnrXInset = dnr.GetComponent<GUITexture>().pixelInset;
			dnrXInset.x = Screen.width*0.875f;
			dnr.GetComponent<GUITexture>().pixelInset = dnrXInset;

			Rect dnrYInset = dnr.GetComponent<GUITexture>().pixelInset;
			dnrYInset.y = Screen.height*0.104f;
			dnr.GetComponent<GUITexture>().pixelInset = dnrYInset;
			}			
			else if (hand == "left")
			{
			Rect accelHeightInset = acceleratie.GetComponent<GUITexture>().pixelInset;
			accelHeightInset.height = Screen.height*0.0875f;
			acceleratie.GetComponent<GUITexture>().pixelInset = accelHeightInset;

			Rect accelWidthInset = acceleratie.GetComponent<GUITexture>().pixelInset;
			accelWidthInset.width = Screen.height*0.208f;
			acceleratie.GetComponent<GUITexture>().pixelInset = accelWidthInset;

			Rect accelXInset = acceleratie.GetComponent<GUITexture>().pixelInset;
			accelXInset.x = Screen.width*0.075f + Screen.width*0.02f-Screen.height*0.104f;
			acceleratie.GetComponent<GUITexture>().pixelInset = accelXInset;

			Rect accelYInset = acceleratie.GetComponent<GUITexture>().pixelInset;
			accelYInset.y = Screen.height*0.104f+Screen.height*0.25f-Screen.height*0.0437f;
			acceleratie.GetComponent<GUITexture>().pixelInset = accelYInset;

			Rect dnrHeightInset = dnr.GetComponent<GUITexture>().pixelInset;
			dnrHeightInset.height = Screen.height*0.885f;
			dnr.GetComponent<GUITexture>().pixelInset = dnrHeightInset;

			Rect dnrWidthInset = dnr.GetComponent<GUITexture>().pixelInset;
			dnrWidthInset.width = Screen.width*0.04f;
			dnr.GetComponent<GUITexture>().pixelInset = dnrWidthInset;

			Rect dnrXInset = dnr.GetComponent<GUITexture>().pixelInset;
			dnrXInset.x = Screen.width*0.075f;
			dnr.GetComponent<GUITexture>().pixelInset = dnrXInset;

			Rect dnrYInset = dnr.GetComponent<GUITexture>().pixelInset;
			dnrYInset.y = Screen.height*0.104f;
			dnr.GetComponent<GUITexture>().pixelInset = dnrYInset;
			}
		}		
		else if (control == "buttons")
			if (hand == "right")
			{
				acceleratie.GetComponent<GUITexture>().enabled = false;

				Rect upWidthInset = sageatasus.GetComponent<GUITexture>().pixelInset;
				upWidthInset.width = Screen.width*0.15f;
				sageatasus.GetComponent<GUITexture>().pixelInset = upWidthInset;

				Rect upHeightInset = sageatasus.GetComponent<GUITexture>().pixelInset;
				upHeightInset.height = Screen.height*0.25f;
				sageatasus.GetComponent<GUITexture>().pixelInset = upHeightInset;

				Rect upXInset = sageatasus.GetComponent<GUITexture>().pixelInset;
				upXInset.x = Screen.width*0.75f;
				sageatasus.GetComponent<GUITexture>().pixelInset = upXInset;

				Rect upYInset = sageatasus.GetComponent<GUITexture>().pixelInset;
				upYInset.y = Screen.height*0.45f;
				sageatasus.GetComponent<GUITexture>().pixelInset = upYInset;

				Rect downWidthInset = sageatajos.GetComponent<GUITexture>().pixelInset;
				downWidthInset.width = Screen.width*0.15f;
				sageatajos.GetComponent<GUITexture>().pixelInset = downWidthInset;

				Rect downHeightInset = sageatajos.GetComponent<GUITexture>().pixelInset;
				downHeightInset.height = Screen.height*0.25f;
				sageatajos.GetComponent<GUITexture>().pixelInset = downHeightInset;

				Rect downXInset = sageatajos.GetComponent<GUITexture>().pixelInset;
				downXInset.x = Screen.width*0.75f;
				sageatajos.GetComponent<GUITexture>().pixelInset = downXInset;

				Rect downYInset = sageatajos.GetComponent<GUITexture>().pixelInset;
				downYInset.y = Screen.height*0.15f;
				sageatajos.GetComponent<GUITexture>().pixelInset = downYInset;
			}
			else if (hand == "left")
			{
				acceleratie.GetComponent<GUITexture>().enabled = false;

				Rect upWidthInset = sageatasus.GetComponent<GUITexture>().pixelInset;
				upWidthInset.width = Screen.width*0.15f;
				sageatasus.GetComponent<GUITexture>().pixelInset = upWidthInset;

				Rect upHeightInset = sageatasus.GetComponent<GUITexture>().pixelInset;
				upHeightInset.height = Screen.height*0.25f;
				sageatasus.GetComponent<GUITexture>().pixelInset = upHeightInset;

				Rect upXInset = sageatasus.GetComponent<GUITexture>().pixelInset;
				upXInset.x = Screen.width*0.05f;
				sageatasus.GetComponent<GUITexture>().pixelInset = upXInset;

				Rect upYInset = sageatasus.GetComponent<GUITexture>().pixelInset;
				upYInset.y = Screen.height*0.45f;
				sageatasus.GetComponent<GUITexture>().pixelInset = upYInset;

				Rect downWidthInset = sageatajos.GetComponent<GUITexture>().pixelInset;
				downWidthInset.width = Screen.width*0.15f;
				sageatajos.GetComponent<GUITexture>().pixelInset = downWidthInset;

				Rect downHeightInset = sageatajos.GetComponent<GUITexture>().pixelInset;
				downHeightInset.height = Screen.height*0.25f;
				sageatajos.GetComponent<GUITexture>().pixelInset = downHeightInset;

				Rect downXInset = sageatajos.GetComponent<GUITexture>().pixelInset;
				downXInset.x = Screen.width*0.05f;
				sageatajos.GetComponent<GUITexture>().pixelInset = downXInset;

				Rect downYInset = sageatajos.GetComponent<GUITexture>().pixelInset;
				downYInset.y = Screen.height*0.15f;
				sageatajos.GetComponent<GUITexture>().pixelInset = downYInset;
			}
	
	}
	
	
}
