/*
 * Runs a step-by-step tutorial popup. init builds a chain of TutorialBox steps on the scene object
 * named Tutorial, and startTutorial shows the first step when the saved Tutorial preference is Y.
 * After that, updateStatus and updateFrame must be called from outside, since neither is a Unity
 * message method. updateStatus reads the current step's identifier and the game state exposed by
 * GameLoop (view, weapons, nations, first blood) to choose one of the step's nextStep entries, or
 * advances on a pressed next button. Every step change goes through pop, which calls
 * specialRequests to lay out the box, arrows and swipe hands and returns the target size that
 * updateFrame then grows the box toward. The last step writes N to the preference, deactivates the
 * tutorial and raises bTutorialCompleted.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Most references are filled by init through GameObject.Find, and the public material fields are
/// overwritten there too, so init has to run before any other public method.
/// </summary>
public class Tutorial : MonoBehaviour {
       
	//hide vector is stock value (0, 0, 200)
	
	public Tutorial() : base()
	{
	}
	
	/// <summary>
	/// Gate for updateStatus: init sets it false, only startTutorial sets it true (and only when
	/// the preference is Y), and the final step clears it again.
	/// </summary>
	public bool activeT;
    private GameObject aBox;
    private TextMesh aText;
    public GameObject aNextButton;
    private TextMesh aNextText;
	
	private GameObject aArrow1;
	private GameObject aArrow2;
	private GameObject swipeHand1;	
	private GameObject swipeHand2;	
	
	/// <summary>
	/// Added to the box position to push it out of view along z and subtracted to bring it back.
	/// startTutorial and closeTutorial treat a z of 20 as the line between the two states, so the
	/// offset is applied at most once in each direction.
	/// </summary>
	public Vector3 hideVector;
	
	public Material aSelected;
	public Material aUnSelected;
		
    /// <summary>
    /// aActive comes from init's argument. aDeactive is whatever material TutorialIcon carries when
    /// init runs, so the icon has to show its off look at that moment.
    /// </summary>
    public Material aActive;
    public Material aDeactive;

	
	/// <summary>
	/// Offset from the camera at which specialRequests parks the box, both arrows and both hands
	/// before applying each step's own shifts.
	/// </summary>
	private Vector3 tutorialInitPosition;
	
	//aBox initial size
	private Vector3 tBoxInitialSize;
	//arrow initial size;
	private Vector3 arrowInitialSize;
	//hand initial size
	private Vector3 handSize;
	//size specially directed by the tutorial box
	private Vector3 speciallyDirectedSize; 
	//size which change all the time
	private Vector3 tmpSize;
	//rotation of the arrow
	private Vector3 arrowRot;
	
	/// <summary>
	/// True while updateFrame is growing the box. pop sets it and updateFrame clears it once the
	/// width reaches speciallyDirectedSize.x.
	/// </summary>
	private bool bPop = false;
	/// <summary>
	/// Cached from current.hasNextButton() at each step change. setVisibility reads it, so every
	/// transition refreshes it before calling pop.
	/// </summary>
	private bool bHasNextButton;
	
	private Vector3 aPosition;
    private float initialZ;
	
	//tutorial boxes
	private TutorialBox current;
	/// <summary>
	/// First step of the chain. startTutorial rewinds current to it, so a restart always begins at
	/// identifier 11, whatever step was reached before.
	/// </summary>
	private TutorialBox initialT;

	/// <summary>
	/// Set by next and consumed by the following active updateStatus. Several presses between two
	/// updates collapse into a single step forward.
	/// </summary>
	private bool nextPressed = false;
	
	//tells to main when soft tutorial should stop
	public bool bTutorialCompleted = false;
	
	//tell us if we have to render swipe hands
	private bool renderSwipeHands = false;
	
	/// <summary>
	/// Every scene object is looked up by name: Tutorial, TutorialArrow1, TutorialArrow2,
	/// SwipeHand1, SwipeHand2, TutorialText, TutorialNextButton, TutorialNext and TutorialIcon. A
	/// missing one returns null and the first dereference of it throws. pSelected and pActive are
	/// kept as given; the unselected and deactivated materials are read from the scene instead.
	/// </summary>
	public void init(Material pSelected, Material pActive)
	{
		bTutorialCompleted = false;
		
		activeT = false;
		nextPressed = false;
		// Overrides any value set on the public field in the inspector, so after init the hide
		// offset is 200 along z.
		hideVector = new Vector3(0, 0, 200);
		
		aBox = GameObject.Find("Tutorial");
		
		//setup initial size position of the box here
		tutorialInitPosition = new Vector3(0, 8, 8);
		// The box scale as authored in the scene is the reference size. Every step's target size
		// is derived from it, and each pop starts from one hundredth of it in x and z. For
		// example, an authored scale of (10, 1, 5) starts the animation at (0.1, 1, 0.05).
		tBoxInitialSize = aBox.transform.localScale;
		
		//setup initial size of the hands here
		handSize = new Vector3(1, 1, 0.5f);
		//initial tmpSize
		tmpSize = new Vector3(tBoxInitialSize.x/100, tBoxInitialSize.y, tBoxInitialSize.z/100);
		
		//specially directed size starts as the initial box size
		speciallyDirectedSize = tBoxInitialSize;
		
		//handle tutorial arrows
		aArrow1 = GameObject.Find("TutorialArrow1");
		// Arrows and hands are shared by all steps. specialRequests resets their position,
		// rotation (arrowRot) and scale before each step's adjustments, so the arrow scale saved
		// here is the baseline that per-step divisions start from.
		aArrow2 = GameObject.Find("TutorialArrow2");
		//init arrow rotation
		arrowRot = new Vector3(0, 270, 90);
		swipeHand1 = GameObject.Find("SwipeHand1");
		swipeHand2 = GameObject.Find("SwipeHand2");
		
		//save initial arrow size
		arrowInitialSize = aArrow1.transform.localScale;
		bPop = false;
		
        aText = GameObject.Find("TutorialText").GetComponent<TextMesh>();
        aNextButton = GameObject.Find("TutorialNextButton");
		// The next button's material at init time is kept as the unselected look, while aSelected
		// is supplied by the caller.
		aUnSelected = aNextButton.renderer.material;
		
		aSelected = pSelected;		
        aNextText = GameObject.Find("TutorialNext").GetComponent<TextMesh>();
		aActive = pActive;
        // Captured before the icon is switched below, so it holds the icon's startup material. The
        // branch then shows aActive for any saved value other than exactly N.
        aDeactive = GameObject.Find("TutorialIcon").renderer.material;
		
		
        //setup the icon
        if (PlayerPrefs.GetString("Tutorial").Equals("N"))
        {
            GameObject.Find("TutorialIcon").renderer.material = aDeactive;
        }
        else
        {
            GameObject.Find("TutorialIcon").renderer.material = aActive;
        }
		
		initialZ = aBox.transform.position.z;
		
		aPosition = new Vector3(0, 0, initialZ);
	
		// The box is hidden two ways: its renderers are switched off and it is moved back by
		// hideVector. That is why startTutorial checks z before moving it forward again.
		// bHasNextButton is still false here, so the next button and its label are turned off as
		// well.
		setVisibility(false);
		aBox.transform.position += hideVector;
		
		aArrow1.renderer.enabled = false;
		aArrow2.renderer.enabled = false;
		// White text at size 60 matches the default font size that specialRequests restores at the
		// start of every step.
		aText.color = Color.white;
		aText.fontSize = 60;
		
		//setup initially render swipeHands
		renderSwipeHands = false;
		
		//create tutorial boxes
		List<TutorialBox> tutBox = new List<TutorialBox>();
		
		// Each step is a TutorialBox component added to the same Tutorial object and built from a
		// numeric identifier. updateStatus and specialRequests branch on these identifier ranges.
		// The list that init(id) returns is kept and later handed back to that box's setupNextBox.
		TutorialBox t1 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1 = t1.init(11); tutBox.Add(t1);
		
		TutorialBox t2 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n2 = t2.init(12); tutBox.Add(t2);
		
		TutorialBox t3 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n3 = t3.init(14); tutBox.Add(t3);
		
		TutorialBox t4 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n4 = t4.init(16); tutBox.Add(t4);
		
		TutorialBox t5a = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n5a = t5a.init(18); tutBox.Add(t5a);
		
		TutorialBox t5b = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n5b = t5b.init(21); tutBox.Add(t5b);
		
		TutorialBox t101 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n101 = t101.init(101); tutBox.Add(t101);
		
		TutorialBox t150 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n150 = t150.init(150); tutBox.Add(t150);
		
		TutorialBox t200 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n200 = t200.init(200); tutBox.Add(t200);
		
		TutorialBox t300 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n300 = t300.init(300); tutBox.Add(t300);
		
		TutorialBox t350 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n350 = t350.init(350); tutBox.Add(t350);
		
		TutorialBox t400 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n400 = t400.init(400); tutBox.Add(t400);
	
		TutorialBox t450 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n450 = t450.init(450); tutBox.Add(t450);
		
		TutorialBox t451 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n451 = t451.init(451); tutBox.Add(t451);
		
		TutorialBox t500 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n500 = t500.init(500); tutBox.Add(t500);
		
		TutorialBox t501 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n501 = t501.init(501); tutBox.Add(t501);
		
		
		TutorialBox t600 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n600 = t600.init(600); tutBox.Add(t600);
		
		TutorialBox t700 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n700 = t700.init(700); tutBox.Add(t700);
		
		TutorialBox t1001 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1001 = t1001.init(1001); tutBox.Add(t1001);
		
		TutorialBox t1011 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1011 = t1011.init(1011); tutBox.Add(t1011);
		
		TutorialBox t1021 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1021 = t1021.init(1021); tutBox.Add(t1021);
		
		TutorialBox t1031 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1031 = t1031.init(1031); tutBox.Add(t1031);
		
		TutorialBox t1041 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1041 = t1041.init(1041); tutBox.Add(t1041);
		
		TutorialBox t1042 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1042 = t1042.init(1042); tutBox.Add(t1042);
		
		TutorialBox t1050 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1050 = t1050.init(1050); tutBox.Add(t1050);
		
		
		TutorialBox t1101 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1101 = t1101.init(1101); tutBox.Add(t1101);
		
		TutorialBox t1111 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1111 = t1111.init(1111); tutBox.Add(t1111);
		
		TutorialBox t1150 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1150 = t1150.init(1150); tutBox.Add(t1150);
		
		TutorialBox t1161 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1161 = t1161.init(1161); tutBox.Add(t1161);
		
		
		TutorialBox t1201 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1201 = t1201.init(1201); tutBox.Add(t1201);
		
		TutorialBox t1250 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1250 = t1250.init(1250); tutBox.Add(t1250);
		
		
		TutorialBox t1301 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1301 = t1301.init(1301); tutBox.Add(t1301);
		
		TutorialBox t1302 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1302 = t1302.init(1302); tutBox.Add(t1302);
		
		TutorialBox t1307 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1307 = t1307.init(1307); tutBox.Add(t1307);
		
		TutorialBox t1308 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1308 = t1308.init(1308); tutBox.Add(t1308);
		
		TutorialBox t1311 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1311 = t1311.init(1311); tutBox.Add(t1311);
		
		TutorialBox t1312 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1312 = t1312.init(1312); tutBox.Add(t1312);
		
		TutorialBox t1405 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1405 = t1405.init(1405); tutBox.Add(t1405);
		
		TutorialBox t1406 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1406 = t1406.init(1406); tutBox.Add(t1406);
		
		TutorialBox t1415 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1415 = t1415.init(1415); tutBox.Add(t1415);
		
		TutorialBox t1416 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1416 = t1416.init(1416); tutBox.Add(t1416);
		
		TutorialBox t1425 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1425 = t1425.init(1425); tutBox.Add(t1425);
		
		TutorialBox t1426 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1426 = t1426.init(1426); tutBox.Add(t1426);
		
		TutorialBox t1435 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1435 = t1435.init(1435); tutBox.Add(t1435);
		
		TutorialBox t1436 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1436 = t1436.init(1436); tutBox.Add(t1436);
		
		TutorialBox t1445 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1445 = t1445.init(1445); tutBox.Add(t1445);
		
		TutorialBox t1446 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1446 = t1446.init(1446); tutBox.Add(t1446);
		
		TutorialBox t1450 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1450 = t1450.init(1450); tutBox.Add(t1450);
		
		TutorialBox t1501 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1501 = t1501.init(1501); tutBox.Add(t1501);
		
		TutorialBox t1550 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1550 = t1550.init(1550); tutBox.Add(t1550);
		
		TutorialBox t1701 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1701 = t1701.init(1701); tutBox.Add(t1701);
		
		TutorialBox t1801 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n1801 = t1801.init(1801); tutBox.Add(t1801);
		
		TutorialBox t2001 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n2001 = t2001.init(2001); tutBox.Add(t2001);
		
		TutorialBox t2050 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n2050 = t2050.init(2050); tutBox.Add(t2050);
		
		TutorialBox t2051 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n2051 = t2051.init(2051); tutBox.Add(t2051);
		
		TutorialBox t2061 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n2061 = t2061.init(2061); tutBox.Add(t2061);
		
		TutorialBox t2071 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n2071 = t2071.init(2071); tutBox.Add(t2071);
		
		TutorialBox t2081 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n2081 = t2081.init(2081); tutBox.Add(t2081);
		
		TutorialBox t2101 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n2101 = t2101.init(2101); tutBox.Add(t2101);
		
		TutorialBox t2111 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n2111 = t2111.init(2111); tutBox.Add(t2111);
		
		TutorialBox t2121 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n2121 = t2121.init(2121); tutBox.Add(t2121);
		
		TutorialBox t2131 = GameObject.Find("Tutorial").AddComponent<TutorialBox>();
		List<int> n2131 = t2131.init(2131); tutBox.Add(t2131);
		
		// Linking starts only after every box is in tutBox, so a box can be connected to any step,
		// including ones created after it. Each box receives the whole list together with the list
		// its own init returned.
		t1.setupNextBox(tutBox, n1);
		t2.setupNextBox(tutBox, n2);
		t3.setupNextBox(tutBox, n3);
		t4.setupNextBox(tutBox, n4);
		t5a.setupNextBox(tutBox, n5a);
		t5b.setupNextBox(tutBox, n5b);
		t101.setupNextBox(tutBox, n101);
		t150.setupNextBox(tutBox, n150);
		t200.setupNextBox(tutBox, n200);
		t300.setupNextBox(tutBox, n300);
		t350.setupNextBox(tutBox, n350);
		t400.setupNextBox(tutBox, n400);
		t450.setupNextBox(tutBox, n450);
		t451.setupNextBox(tutBox, n451);
		t500.setupNextBox(tutBox, n500);
		t501.setupNextBox(tutBox, n501);
		t600.setupNextBox(tutBox, n600);
		t700.setupNextBox(tutBox, n700);
		t1001.setupNextBox(tutBox, n1001);
		t1011.setupNextBox(tutBox, n1011);
		t1021.setupNextBox(tutBox, n1021);
		t1031.setupNextBox(tutBox, n1031);
		t1041.setupNextBox(tutBox, n1041);
		t1042.setupNextBox(tutBox, n1042);
		t1050.setupNextBox(tutBox, n1050);
		
		t1101.setupNextBox(tutBox, n1101);
		t1111.setupNextBox(tutBox, n1111);
		t1150.setupNextBox(tutBox, n1150);
		t1161.setupNextBox(tutBox, n1161);
		
		t1201.setupNextBox(tutBox, n1201);
		t1250.setupNextBox(tutBox, n1250);
		
		t1301.setupNextBox(tutBox, n1301);
		t1302.setupNextBox(tutBox, n1302);
		t1307.setupNextBox(tutBox, n1307);
		t1308.setupNextBox(tutBox, n1308);
		t1311.setupNextBox(tutBox, n1311);
		t1312.setupNextBox(tutBox, n1312);
		
		t1405.setupNextBox(tutBox, n1405);
		t1406.setupNextBox(tutBox, n1406);
		t1415.setupNextBox(tutBox, n1415);
		t1416.setupNextBox(tutBox, n1416);
		t1425.setupNextBox(tutBox, n1425);
		t1426.setupNextBox(tutBox, n1426);
		t1435.setupNextBox(tutBox, n1435);
		t1436.setupNextBox(tutBox, n1436);
		t1445.setupNextBox(tutBox, n1445);
		t1446.setupNextBox(tutBox, n1446);
		t1450.setupNextBox(tutBox, n1450);
		t1501.setupNextBox(tutBox, n1501);
		t1550.setupNextBox(tutBox, n1550);
		
		t1701.setupNextBox(tutBox, n1701);
		t1801.setupNextBox(tutBox, n1801);
		
		t2001.setupNextBox(tutBox, n2001);
		t2050.setupNextBox(tutBox, n2050);
		t2051.setupNextBox(tutBox, n2051);
		
		t2061.setupNextBox(tutBox, n2061);
		t2071.setupNextBox(tutBox, n2071);
		t2081.setupNextBox(tutBox, n2081);
		
		t2101.setupNextBox(tutBox, n2101);
		t2111.setupNextBox(tutBox, n2111);
		t2121.setupNextBox(tutBox, n2121);
		t2131.setupNextBox(tutBox, n2131);
		
		//set initial current
		current = t1;
		// current and initialT both start at the box with identifier 11. Nothing becomes visible
		// until startTutorial runs.
		initialT = t1;
		
	}
	
	/// <summary>
	/// Plays the grow animation started by pop. Each call adds a twentieth of the target size to x
	/// and z, while y stays at the authored height, so the box reaches its target after about
	/// twenty calls whatever that target is. Example: a target width of 6 from an initial width of
	/// 9 starts at 0.09 and grows by 0.3 per call. It reaches 5.79 after nineteen calls and 6.09 on
	/// the twentieth, where it is snapped to exactly 6.
	/// </summary>
	public void updateFrame()
	{
		// Does nothing between pops. While growing, it rewrites the current step's message on
		// every call, so any text set elsewhere during the animation is replaced.
		if (bPop)
			{
				//fill the text!
				aText.text = current.message;
				
				//do tricky things with aBox.
				tmpSize.x += speciallyDirectedSize.x/20;
				tmpSize.z += speciallyDirectedSize.z/20;
				
				aBox.transform.localScale = tmpSize;
				// Only the width is tested. Depth stops at the same moment because both axes grow
				// by the same fraction of their targets per call. The snap also applies the
				// target's y, which the animation itself never changes.
				if (aBox.transform.localScale.x >= speciallyDirectedSize.x)
				{
					bPop = false;
					aBox.transform.localScale = speciallyDirectedSize;
				}
			}
		
	}
	//Update according to the current view
    public void updateStatus()
    {
        // Nothing advances while the tutorial is inactive. That includes a pending next press,
        // which stays set until the tutorial becomes active again.
        if (!activeT) return;
		
		//check for next button
		if (nextPressed)
		{
			// A pressed next button always follows nextStep[0] and pops the new step before the
			// identifier is read below. The state checks that follow therefore already apply to
			// the new step within the same call.
			nextPressed = false;
			current = current.nextStep[0];
			
			// bHasNextButton is refreshed before pop because pop's setVisibility uses it to decide
			// whether to show the next button. Every transition below keeps this order.
			bHasNextButton = current.hasNextButton();
			
			pop();
		}
		
		// id is read once. Later transitions in this call change current but not id, so only the
		// blocks matching this identifier run. The nested range tests just narrow down which
		// identifier blocks are worth checking.
		int id = current.identifier;
		
		if (id < 1400)
		{
		if (id < 800)
		{
		//FIRST PART (0 - 400);
		if (id < 400)
		{
			//SUBPART_1 (0 - 200)
			if (id < 200)
			{
			//1st window
			if (id < 100)
			{
			//HOME (11)
				if ((id >= 11)&&(id < 17))
				{
					// Steps 11, 12, 14 and 16 move forward only through the next button. If the
					// player leaves the main screen, they drop to their nextStep[1].
					if (GameLoop.aView != Parameter.MAIN_SCREEN)
					{
					current = current.nextStep[1];
					bHasNextButton = current.hasNextButton();
				
					pop();
					}
				}
            //BACK->RESEARCH
				if (id == 18)
				{
					// Reaching the factory screen moves on via nextStep[0]. Any other screen
					// except main goes to nextStep[1]. Staying on main keeps waiting.
					if (GameLoop.aView == Parameter.FACTORY_SCREEN)
					{
						current = current.nextStep[0];
						bHasNextButton = current.hasNextButton();
				
						pop();
					}
					else if (GameLoop.aView != Parameter.MAIN_SCREEN)
					{
					current = current.nextStep[1];
					bHasNextButton = current.hasNextButton();
				
					pop();
					}
				}
			
				if (id == 21)
				{
					// Waits until the player is back on the main screen, then follows nextStep[0].
					if (GameLoop.aView == Parameter.MAIN_SCREEN)
					{
						current = current.nextStep[0];
						bHasNextButton = current.hasNextButton();
				
						pop();	
					}
				}
			}
			else //2nd window
			{
				//SELECT (101 - 150)
				if (id == 101)
				{
					// On the factory screen the step waits until a weapon is selected in research.
					// On any other screen, main included, it leaves at once through nextStep[1].
					if (GameLoop.aView == Parameter.FACTORY_SCREEN)
					{
						if (GameLoop.factory.aResearch.weaponIsSelected())
						{
						current = current.nextStep[0];
						bHasNextButton = current.hasNextButton();
						pop();
						}
					}
					else
					{
					current = current.nextStep[1];
					bHasNextButton = current.hasNextButton();
				
					pop();
					}					
				}
				
				if (id == 150)
				{
					// Advances as soon as the factory screen is shown.
					if (GameLoop.aView == Parameter.FACTORY_SCREEN)
					{
						current = current.nextStep[0];
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
			}
			}
			//SUBPART_WEAPON PURCHASE WINDOW (200 - 400)
			else
			{
				//PURCHASE (200 - 300)
				if (id < 300)
				{
				if (id == 200)
				{
					// A completed purchase wins regardless of the screen. Otherwise the step waits
					// while on the factory screen and falls back to nextStep[1] once the player
					// leaves it.
					if (GameLoop.factory.aResearch.weaponWasPurchased())
					{	//PURCHASE SUCCESFUL
						current = current.nextStep[0];
						bHasNextButton = current.hasNextButton();
						pop();
					}
					else //PURCHASE FAILED
					{
					if (GameLoop.aView != Parameter.FACTORY_SCREEN)
					{
						current = current.nextStep[1];
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
					}					
				}
				}
				//YESNO(300 - 400)
				else
				{
				if (id == 300)
				{
					
					// Three exits are checked in order: leaving the factory (nextStep[1]), the
					// factory's left weapon differing from the left nation's weapon (nextStep[2]),
					// then the same test for the right side (nextStep[3]). This step therefore
					// needs at least four nextStep entries.
					if (GameLoop.aView != Parameter.FACTORY_SCREEN)
					{
						current = current.nextStep[1];
						bHasNextButton = current.hasNextButton();
						pop();
					}
					
					else if (GameLoop.factory.aLWeapon != GameLoop.lNation.aWeapon)
					{
						current = current.nextStep[2];
						bHasNextButton = current.hasNextButton();
						pop();
					}
					
					else if (GameLoop.factory.aRWeapon != GameLoop.rNation.aWeapon)
					{
						current = current.nextStep[3];
						bHasNextButton = current.hasNextButton();
						pop();
					}
				}
				
				if (id == 350)
				{
					// Advances when the factory screen is shown.
					if (GameLoop.aView == Parameter.FACTORY_SCREEN)
					{
						current = current.nextStep[0];
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}					
				}				
			}
		}
		
		//SECOND PART (400 - 600);
		else if (id < 600)
		{
			//SUBPART_REFILL(400 - 500);
			if (id < 500)
			{
			// The left weapon mismatch is tested before the right one, and both before the screen
			// check. If both sides changed, the left path nextStep[0] is taken; if neither changed
			// and the factory is left, nextStep[1] is taken.
			if (id == 400)
				{
					if (GameLoop.factory.aLWeapon != GameLoop.lNation.aWeapon)
					{
						current = current.nextStep[0];
						bHasNextButton = current.hasNextButton();
						pop();
					}
					else if (GameLoop.factory.aRWeapon != GameLoop.rNation.aWeapon)
					{
						current = current.nextStep[2];
						bHasNextButton = current.hasNextButton();
						pop();
					}
					else if (GameLoop.aView != Parameter.FACTORY_SCREEN)
					{
						current = current.nextStep[1];
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
				
				if (id == 450)
				{
					// Going to the factory leads to nextStep[0]. Otherwise, first blood moves to
					// nextStep[1] and the freshly popped box is hidden straight away, so the new
					// step is laid out while nothing is shown.
					if (GameLoop.aView == Parameter.FACTORY_SCREEN)
					{
						current = current.nextStep[0];
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
					else if (GameLoop.bFirstBlood)
					{
						current = current.nextStep[1];
						bHasNextButton = current.hasNextButton();
						
						pop();
						setVisibility(false);
						
					}
				}	
				
				if (id == 451)
				{
					// Same exits and the same immediate hiding as step 450.
					if (GameLoop.aView == Parameter.FACTORY_SCREEN)
					{
						current = current.nextStep[0];
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
					else if (GameLoop.bFirstBlood)
					{
						current = current.nextStep[1];
						bHasNextButton = current.hasNextButton();
						
						pop();
						setVisibility(false);
						
					}
				}					
			}
			else
			//SUBPART_TELLME(500 - 600)
			{
			if (id == 500)
				{
						// A changed right weapon wins over leaving the factory, which falls back
						// to nextStep[1].
						if (GameLoop.factory.aRWeapon != GameLoop.rNation.aWeapon)
						{
						current = current.nextStep[0];
						bHasNextButton = current.hasNextButton();
						pop();
						}
						
					else if (GameLoop.aView != Parameter.FACTORY_SCREEN)
					{
						current = current.nextStep[1];
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
				
				if (id == 501)
				{
						// Mirror of step 500 for the left weapon.
						if (GameLoop.factory.aLWeapon != GameLoop.lNation.aWeapon)
						{
						current = current.nextStep[0];
						bHasNextButton = current.hasNextButton();
						pop();
						}
						
					else if (GameLoop.aView != Parameter.FACTORY_SCREEN)
					{
						current = current.nextStep[1];
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
			}
		}
		else
		//THIRD PART (600 - 800);
		{
			//HOME(600);
			if (id == 600)
			{
						// Waits for the main screen before advancing.
						if (GameLoop.aView == Parameter.MAIN_SCREEN)
						{
							current = current.nextStep[0];
							bHasNextButton = current.hasNextButton();
				
							pop();
						}
			}
			
			//FIGHT/PRACTICE_READY(700)
			if (id == 700)
			{
				//waiting for first blood
				if (GameLoop.bFirstBlood)
				{
					//first blood landed, proceed
					current = current.nextStep[0];
					bHasNextButton = current.hasNextButton();
					pop();
						
					setVisibility(false);
				}
				else if (GameLoop.aView != Parameter.MAIN_SCREEN)
                {
                    // Off the main screen the step stays current. pop only rebuilds the layout and
                    // the box is hidden again at once, and this repeats on every call while off
                    // main. Back on main, the box pops again only if it is hidden, so the
                    // animation is not restarted every frame.
                    pop();
                    setVisibility(false);
                }
                else
                {
                    if (!aBox.renderer.enabled) pop();
                }
			}
		}
		}
		//CONFLICT RESULT / ENHANCE WEAPON (1000 - 1100);
		else if (id < 1100)
		{
			if (id < 1030)
			{
				if (id == 1001)
				{
					// Hidden when both nations' net fire power is at most zero, or when off the
					// main screen. Otherwise it pops only if it is currently hidden. This block
					// never changes current, so step 1001 is left only through the next button.
					if ((GameLoop.lNation.aNetFirePower <= 0 && GameLoop.rNation.aNetFirePower <= 0) || GameLoop.aView != Parameter.MAIN_SCREEN)
					{
					    setVisibility(false);
					}
					else
					{
					    if (!aBox.renderer.enabled) pop();
					    setVisibility(true);
					}
				}
				
				//YOU REACHED ROUND
				if (id == 1011)
				{
					// Same show and hide handling as 1001, but decided by the screen alone. It
					// also advances only by the next button.
					if (GameLoop.aView != Parameter.MAIN_SCREEN)
					{
					    setVisibility(false);
					}
					else
					{
					    if (!aBox.renderer.enabled) pop();
					    setVisibility(true);
					}
				}
				
				//ENHANCE WEAPON
				if (id == 1021)
				{
					// Hidden once both nations reach weapon interest 25 (inclusive). While
					// visible, entering the factory advances. Example: interests of 25 and 24 keep
					// it visible; 25 and 25 hide it, and a hidden box then never takes the factory
					// exit below.
					if (GameLoop.lNation.aWeaponInterest >= 25 && GameLoop.rNation.aWeaponInterest >=25)
					{setVisibility(false);}
					else
					{
						if (!aBox.renderer.enabled) pop();
						setVisibility(true);
					}

					if (aBox.renderer.enabled && GameLoop.aView == Parameter.FACTORY_SCREEN)
					{
						current = current.nextStep[0];
						bHasNextButton = current.hasNextButton();
						
						pop();
					}								
				}
			}
			else
			{
				//INTEREST
				if (id == 1031)
				{
					// Leaving the factory goes to nextStep[2]. After a purchase, the left choices
					// are offered first when left interest is at most 25, then the right ones. If
					// both interests exceed 25 after a purchase, the step stays where it is.
					if (GameLoop.aView != Parameter.FACTORY_SCREEN)
					{
						current = current.nextStep[2];
						bHasNextButton = current.hasNextButton();
				
						pop();
					}
					else if (GameLoop.factory.aResearch.weaponWasPurchased())
					{
						//goto left weapon choices
						if (GameLoop.lNation.aWeaponInterest <= 25)
						{
							current = current.nextStep[0];
							
							bHasNextButton = current.hasNextButton();
							
							pop();
						}
						//goto right weapon choices
						else if (GameLoop.rNation.aWeaponInterest <= 25)
						{
							current = current.nextStep[1];
						
							bHasNextButton = current.hasNextButton();
							
							pop();
						}
					}
				}
				
				//HOW TO ENHANCE
				if (id == 1041)
				{
					// Leaving the factory goes to nextStep[1]. On the factory, the step waits
					// until the left weapon changes; the right interest then decides: at most 25
					// goes to nextStep[2], above 25 to nextStep[0].
					if (GameLoop.aView != Parameter.FACTORY_SCREEN)
					{
						current = current.nextStep[1];
						bHasNextButton = current.hasNextButton();
						
						pop();
					}

					else if (GameLoop.factory.aLWeapon != GameLoop.lNation.aWeapon)
					{
						if (GameLoop.rNation.aWeaponInterest <= 25)
						{
							current = current.nextStep[2];
						
							bHasNextButton = current.hasNextButton();
							
							pop();
						}
						else
						{
							current = current.nextStep[0];
						
							bHasNextButton = current.hasNextButton();
							
							pop();
						}
					}
				}
				
				//DISPLAY RATING
				if (id == 1042)
				{
					// Leaving the factory goes to nextStep[1]. A changed right weapon goes to
					// nextStep[0].
					if (GameLoop.aView != Parameter.FACTORY_SCREEN)
					{
						current = current.nextStep[1];
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
					
					
					else if (GameLoop.factory.aRWeapon != GameLoop.rNation.aWeapon)
					{
						
							current = current.nextStep[0];
						
							bHasNextButton = current.hasNextButton();
							
							pop();
						
					}
				}
				
				//READY //go back to empty space
				if (id == 1050)
				{
					// Advances once the factory screen is shown.
					if (GameLoop.aView == Parameter.FACTORY_SCREEN)
					{
						current = current.nextStep[0];
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}			
			}
		}
		//SELECT NATION (1100 - 1250)
		else if (id < 1250)
		{
			//RESEARCH NATION
			if (id == 1101)
                {
						// On returning to main it advances, then hides the new box at once if both
						// interests are already at least 25.
						if (GameLoop.aView == Parameter.MAIN_SCREEN)
						{
							current = current.nextStep[0];
							bHasNextButton = current.hasNextButton();
				
							pop();
							
							if (GameLoop.lNation.aWeaponInterest >= 25 && GameLoop.rNation.aWeaponInterest >= 25)
							{setVisibility(false);}

						}		
                }
			
			//WHICH NATION 1
			if (id == 1111)
				{
					// Uses the same visibility rule as 1021. Unlike 1021, the step reached through
					// the factory is hidden right after its pop.
					if ((GameLoop.lNation.aWeaponInterest >= 25)&&(GameLoop.rNation.aWeaponInterest >=25))
					{setVisibility(false);}
					else
					{
						if (!aBox.renderer.enabled) pop();
						setVisibility(true);
					}
					
					if (aBox.renderer.enabled && GameLoop.aView == Parameter.FACTORY_SCREEN)
					{
						current = current.nextStep[0];
						bHasNextButton = current.hasNextButton();
						
						pop();
						setVisibility(false);
						
					}
				}
			//WHICH NATION 2
				if (id == 1150)
				{
					// Advances when the factory screen is shown.
					if (GameLoop.aView == Parameter.FACTORY_SCREEN)
					{
						current = current.nextStep[0];
						bHasNextButton = current.hasNextButton();
						
						pop();
					}		
				}
					
				if (id == 1161)
				{
					// Kept hidden on every call. With both interests at least 25, it advances only
					// from the main screen, raising renderSwipeHands before pop so that
					// specialRequests lays out the hands for the new step. With an interest below
					// 25, it takes nextStep[1] once the player is off the factory screen.
					setVisibility(false);
					
					if ((GameLoop.lNation.aWeaponInterest >= 25)&&(GameLoop.rNation.aWeaponInterest >=25))
					{
						if (GameLoop.aView == Parameter.MAIN_SCREEN)
						{
							//get render swipe hands variable
							renderSwipeHands = true;
						current = current.nextStep[0];
						bHasNextButton = current.hasNextButton();
						
						pop();
						}
					}
					
					else if (GameLoop.aView != Parameter.FACTORY_SCREEN)
					{
						current = current.nextStep[1];
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
				
				if (id == 1201)
				{
					// On main, the swipe-hand flag stays up and the box pops only when hidden.
					// Entering the left or right nation screen picks nextStep[0] or nextStep[1].
					// Any other screen lowers the flag, rebuilds the layout and hides the box
					// without changing the step.
					if (GameLoop.aView == Parameter.MAIN_SCREEN)
						{
							//get render swipe hands variable
							renderSwipeHands = true;
							if (!aBox.renderer.enabled) pop();
						}
					else if (GameLoop.aView == Parameter.LNATION_SCREEN)
					{
						current = current.nextStep[0];
						bHasNextButton = current.hasNextButton();
						pop();
					}		
					else if (GameLoop.aView == Parameter.RNATION_SCREEN)
					{
						current = current.nextStep[1];
						bHasNextButton = current.hasNextButton();
						pop();
					}
					else
					{
						//turn off swipe hands here
						renderSwipeHands = false;
						pop();
						setVisibility(false);
					}
				}
		}
		//RACE TUTORIAL START / SELECT RACE (1250 - 1400)
		else
		{
				if (id == 1250)
				{
					// Entering the factory advances and hides the next step immediately.
					if (GameLoop.aView == Parameter.FACTORY_SCREEN)
					{
						current = current.nextStep[0];
									
						bHasNextButton = current.hasNextButton();
										
						pop();
						setVisibility(false);
					}	
				}
			
				//SWIPING ANYWHERE
				if (id == 1301)
				{
					// Steps 1301, 1302, 1307 and 1308 advance only through the next button. They
					// fall back to nextStep[1] once neither nation screen is shown.
					if (GameLoop.aView != Parameter.LNATION_SCREEN && GameLoop.aView != Parameter.RNATION_SCREEN)
					{
						current = current.nextStep[1];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
				
				if (id == 1302)
				{
					if (GameLoop.aView != Parameter.LNATION_SCREEN && GameLoop.aView != Parameter.RNATION_SCREEN)
					{
						current = current.nextStep[1];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
			
				if (id == 1307)
				{
					if (GameLoop.aView != Parameter.LNATION_SCREEN && GameLoop.aView != Parameter.RNATION_SCREEN)
					{
						current = current.nextStep[1];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
				
				if (id == 1308)
				{
					if (GameLoop.aView != Parameter.LNATION_SCREEN && GameLoop.aView != Parameter.RNATION_SCREEN)
					{
						current = current.nextStep[1];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
				
				if (id == 1311)
				{
					// For the left nation, choosing government is checked before population
					// (nextStep[1] before nextStep[0]). Leaving both nation screens goes to
					// nextStep[2].
					if (GameLoop.lNation.bGovernmentSelected)
					{
						current = current.nextStep[1];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
					
					else if (GameLoop.lNation.bPopulationSelected)
					{
						current = current.nextStep[0];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
					
					else if (GameLoop.aView != Parameter.LNATION_SCREEN && GameLoop.aView != Parameter.RNATION_SCREEN)
					{
						current = current.nextStep[2];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
				
				if (id == 1312)
				{
					// Mirror of 1311, reading the right nation's selections.
					if (GameLoop.rNation.bGovernmentSelected)
					{
						current = current.nextStep[1];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
					
					else if (GameLoop.rNation.bPopulationSelected)
					{
						current = current.nextStep[0];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
					
					else if (GameLoop.aView != Parameter.LNATION_SCREEN && GameLoop.aView != Parameter.RNATION_SCREEN)
					{
						current = current.nextStep[2];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
		}
		}
		
		//RACE TUTORIAL (1400 - 1550)
		else if (id < 1550)
		{
			if (id < 1430)
			{
				if (id < 1416)
				{
				//BOXING1
				if (id == 1405)
				{
					// Steps 1405 to 1416 and 1435 to 1446 share this rule: they advance through
					// the next button and fall back to nextStep[1] when neither nation screen is
					// shown.
					if (GameLoop.aView != Parameter.LNATION_SCREEN && GameLoop.aView != Parameter.RNATION_SCREEN)
					{
						current = current.nextStep[1];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
				//BOXING2
				if (id == 1406)
				{
					if (GameLoop.aView != Parameter.LNATION_SCREEN && GameLoop.aView != Parameter.RNATION_SCREEN)
					{
						current = current.nextStep[1];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
				
				if (id == 1415)
				{
					if (GameLoop.aView != Parameter.LNATION_SCREEN && GameLoop.aView != Parameter.RNATION_SCREEN)
					{
						current = current.nextStep[1];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
				}
				else
				{
				if (id == 1416)
				{
					if (GameLoop.aView != Parameter.LNATION_SCREEN && GameLoop.aView != Parameter.RNATION_SCREEN)
					{
						current = current.nextStep[1];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
				
				if (id == 1425)
				{
					// A government selected on either nation moves to nextStep[0]. Leaving both
					// nation screens moves to nextStep[1].
					if (GameLoop.rNation.bGovernmentSelected || GameLoop.lNation.bGovernmentSelected)
					{
						current = current.nextStep[0];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
					
					if (GameLoop.aView != Parameter.LNATION_SCREEN && GameLoop.aView != Parameter.RNATION_SCREEN)
					{
						current = current.nextStep[1];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
				
				if (id == 1426)
				{
					// Same as 1425, but driven by a population selection on either side.
					if (GameLoop.rNation.bPopulationSelected || GameLoop.lNation.bPopulationSelected)
					{
						current = current.nextStep[0];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
					
					if (GameLoop.aView != Parameter.LNATION_SCREEN && GameLoop.aView != Parameter.RNATION_SCREEN)
					{
						current = current.nextStep[1];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
				}
			}
			else if (id < 1450)
			{
				if (id < 1440)
				{
				if (id == 1435)
				{
					if (GameLoop.aView != Parameter.LNATION_SCREEN && GameLoop.aView != Parameter.RNATION_SCREEN)
					{
						current = current.nextStep[1];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
				
				if (id == 1436)
				{
					if (GameLoop.aView != Parameter.LNATION_SCREEN && GameLoop.aView != Parameter.RNATION_SCREEN)
					{
						current = current.nextStep[1];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
				}
				else
				{
				if (id == 1445)
				{
					if (GameLoop.aView != Parameter.LNATION_SCREEN && GameLoop.aView != Parameter.RNATION_SCREEN)
					{
						current = current.nextStep[1];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
				
				if (id == 1446)
				{
					if (GameLoop.aView != Parameter.LNATION_SCREEN && GameLoop.aView != Parameter.RNATION_SCREEN)
					{
						current = current.nextStep[1];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}	
				}
			}
			else
			{
				if (id == 1450)
				{
					// Waits until a nation screen is entered: the left one leads to nextStep[0],
					// the right one to nextStep[1].
					if (GameLoop.aView == Parameter.LNATION_SCREEN)
					{
						current = current.nextStep[0];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
					if (GameLoop.aView == Parameter.RNATION_SCREEN)
					{
						current = current.nextStep[1];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
				
				if (id == 1501)
				{
					// Advances on returning to the main screen.
					if (GameLoop.aView == Parameter.MAIN_SCREEN)
					{
						current = current.nextStep[0];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
			}
		}
		else if (id < 2060)
		//FINAL HOME -> SUBHOME
		{
			//SUBHOME
			if (id < 1850)
			{
				if (id == 1550)
				{
					// Advances on the main screen.
					if (GameLoop.aView == Parameter.MAIN_SCREEN)
					{
						current = current.nextStep[0];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}	
				
				if (id == 1701)
				{
					// Steps 1701 and 1801 advance by the next button and fall back to nextStep[1]
					// when the main screen is left.
					if (GameLoop.aView != Parameter.MAIN_SCREEN)
					{
						current = current.nextStep[1];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
				
				if (id == 1801)
				{
					if (GameLoop.aView != Parameter.MAIN_SCREEN)
					{
						current = current.nextStep[1];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
			}
			//FINAL HOME -> MAINHOME
			else
			{
				// Opening the news screen advances. Any other screen except main falls back to
				// nextStep[1].
				if (id == 2001)
				{
					//back to mainhome
					if (GameLoop.aView == Parameter.NEWS_SCREEN)
					{
						current = current.nextStep[0];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
					else if (GameLoop.aView != Parameter.MAIN_SCREEN)
					{
						current = current.nextStep[1];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
				
				if (id == 2050)
				{
					// Advances when the news screen is shown.
					if (GameLoop.aView == Parameter.NEWS_SCREEN)
					{
						current = current.nextStep[0];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
				
				if (id == 2051)
				{
					// From here through 2121, each step advances by the next button and falls back
					// to nextStep[1] once the news screen is left.
					if (GameLoop.aView != Parameter.NEWS_SCREEN)
						{
							current = current.nextStep[1];
					
							bHasNextButton = current.hasNextButton();
						
							pop();
						}
				}						
			}			
		}
		else if (id < 2100)
		//TUTORIAL FINAL
		{
			if (id == 2061)
				{
					if (GameLoop.aView != Parameter.NEWS_SCREEN)
					{
						current = current.nextStep[1];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
			
			if (id == 2071)
				{
					if (GameLoop.aView != Parameter.NEWS_SCREEN)
					{
						current = current.nextStep[1];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
				
				if (id == 2081)
				{
					if (GameLoop.aView != Parameter.NEWS_SCREEN)
					{
						current = current.nextStep[1];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
		}
		else
		{
				if (id == 2101)
				{
					if (GameLoop.aView != Parameter.NEWS_SCREEN)
					{
						current = current.nextStep[1];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
				
				if (id == 2111)
				{
					if (GameLoop.aView != Parameter.NEWS_SCREEN)
					{
						current = current.nextStep[1];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
				
				if (id == 2121)
				{
					if (GameLoop.aView != Parameter.NEWS_SCREEN)
					{
						current = current.nextStep[1];
					
						bHasNextButton = current.hasNextButton();
						
						pop();
					}
				}
				
				// The final step ends when the player leaves the news screen. It writes N to the
				// preference so that startTutorial stays inactive from then on, switches the icon
				// to its off material and closes the box through GameLoop.tutorial. It then sets
				// this instance's bTutorialCompleted.
				if (id == 2131)
				{
					if (GameLoop.aView != Parameter.NEWS_SCREEN)
					{
						PlayerPrefs.SetString("Tutorial", "N");
        		        GameObject.Find("TutorialIcon").renderer.material = GameLoop.tutorial.aDeactive;
                		GameLoop.tutorial.activeT = false;
						GameLoop.tutorial.closeTutorial();
						
						//then tells to main
						bTutorialCompleted = true;
					}
				}	
		}
    }

    public void next()
    {
		// Only records the press. The step change happens in the next updateStatus while the
		// tutorial is active.
		nextPressed = true;
    }

    public void startTutorial()
    {
        // Runs only when the saved preference is exactly Y; otherwise the tutorial is just left
        // inactive. A z above 20 means the box is still pushed back by hideVector, so it is moved
        // forward once.
        if (PlayerPrefs.GetString("Tutorial").Equals("Y"))
        {
            if (aBox.transform.position.z > 20) aBox.transform.position -= hideVector;

            // The chain restarts at initialT. bHasNextButton is set before setVisibility so the
            // next button matches the first step, and pop then rebuilds the layout and restarts
            // the animation for it.
            current = initialT;
            aText.text = current.message;
            aNextText.text = "下一步";
		
			bHasNextButton = current.hasNextButton();
		
            setVisibility(true);

            activeT = true;
			
			//will repair broken tutorial
			pop();
        }
        else
        {
            activeT = false;
        }
    }

    public void closeTutorial()
    {
        // Hides the box and moves it back by hideVector only when z is below 20, so repeated calls
        // do not push it further away. Both arrows are then turned off.
        setVisibility(false);
        if (aBox.transform.position.z < 20) aBox.transform.position += hideVector;
		
		//hide all arrows before going away
		aArrow1.renderer.enabled = false;
		aArrow2.renderer.enabled = false;
    }

		//Popup Box
	
		private void pop()
		{
			//set initial values
			tmpSize.x = tBoxInitialSize.x/100.0f; 
			// Restarts from one hundredth of the initial width and depth. y keeps the authored
			// height that init gave tmpSize.
			tmpSize.z = tBoxInitialSize.z/100.0f;
			
			// The box is shown before its layout is computed. specialRequests then positions it
			// and the helpers for the current step, and returns the size that updateFrame will
			// grow toward.
			setVisibility(true);
			bPop = true;
			
			speciallyDirectedSize = specialRequests();
			
			// Applied last, so it replaces any scale specialRequests set on the box, such as the
			// full size it assigns for step 1201.
			aBox.transform.localScale = tmpSize;
		}
	
    /// <summary>
    /// The box and text always follow pVisible. The next button and its label follow it only when
    /// the current step has a next button, and are forced off otherwise, even while showing.
    /// </summary>
    private void setVisibility(bool pVisible)
    {
        aBox.renderer.enabled = pVisible;
        aText.renderer.enabled = pVisible;

        if (bHasNextButton)
        {
            aNextButton.renderer.enabled = pVisible;
            aNextText.renderer.enabled = pVisible;
        }
        else
        {
            aNextButton.renderer.enabled = false;
            aNextText.renderer.enabled = false;
        }
    }

    private void updatePosition()
    {

        if (GameLoop.aView == Parameter.MAIN_SCREEN)
        { 
            aPosition.x = 0;
            aPosition.y = 12;
            aBox.transform.position = aPosition;
			
        }
        if (GameLoop.aView == Parameter.FACTORY_SCREEN)
        {
            aPosition.y = GameLoop.camera.transform.position.y-20;
            aPosition.x = GameLoop.camera.transform.position.x;
            aBox.transform.position = aPosition;
        }
        if (GameLoop.aView == Parameter.RNATION_SCREEN)
        {
            aPosition.y = GameLoop.camera.transform.position.y + 25;
            aPosition.x = GameLoop.camera.transform.position.x + 53.5f;
            aBox.transform.position = aPosition;
        }
        if (GameLoop.aView == Parameter.LNATION_SCREEN)
        {
            aPosition.y = GameLoop.camera.transform.position.y + 25;
            aPosition.x = GameLoop.camera.transform.position.x - 53.5f;
            aBox.transform.position = aPosition;
        }
		if (GameLoop.aView == Parameter.NEWS_SCREEN)
		{
			aPosition.y = GameLoop.camera.transform.position.y - 25;
            aPosition.x = GameLoop.camera.transform.position.x + 40;
            aBox.transform.position = aPosition;	
		}
	}
    
	//A DIRTY HACK - WARNING!
	//returns the size to be worked with
	public Vector3 specialRequests()
	{
		//identifier
		int identifier = current.identifier;
		// varTmp is a copy of the initial size because Vector3 is a struct, so the per-step
		// divisions and multiplications below never change tBoxInitialSize.
		Vector3 varTmp = tBoxInitialSize;
		
        // Every call starts from the same baseline: font size 60; box, arrows and hands at the
        // camera position plus (0, 8, 8); helpers at arrowRot and their initial scales; all
        // helpers hidden. Resetting eulerAngles and scale matters because the steps below use
        // relative Rotate and divide scale in place, and those changes would otherwise add up over
        // repeated pops.
        aText.fontSize = 60;
		//reset everything for normal game mode.
		aBox.transform.position = GameLoop.camera.transform.position + tutorialInitPosition;
		aArrow1.transform.position = GameLoop.camera.transform.position + tutorialInitPosition;
		aArrow1.transform.eulerAngles = arrowRot;
		
		aArrow2.transform.position = GameLoop.camera.transform.position + tutorialInitPosition;
		aArrow2.transform.eulerAngles = arrowRot;
		
		swipeHand1.transform.position = GameLoop.camera.transform.position + tutorialInitPosition;
		swipeHand1.transform.eulerAngles = arrowRot;
		
		swipeHand2.transform.position = GameLoop.camera.transform.position + tutorialInitPosition;
		swipeHand2.transform.eulerAngles = arrowRot;
		
		aArrow1.transform.localScale = arrowInitialSize;
		aArrow2.transform.localScale = arrowInitialSize;
		
		swipeHand1.transform.localScale = handSize;
		swipeHand2.transform.localScale = handSize;
		
		aArrow1.renderer.enabled = false;
		aArrow2.renderer.enabled = false;
		swipeHand1.renderer.enabled = false;
		swipeHand2.renderer.enabled = false;
	
		
		// The identifier ranges mirror those in updateStatus. An identifier that no block matches
		// falls through to the final return with the unchanged initial size.
		if (identifier < 1400)
		{
		if (identifier < 800)
		{
		//region FIRST QUARTER
		if (identifier < 400)
		{
			//region FIRST HALF
			if (identifier < 200)
			{
				//region IN HOME
				if (identifier < 100)
				{
					if (identifier < 15)
					{
						if (identifier == 11)
						{
							return varTmp;
						}
						
						if (identifier == 12)
						{
							// Example: the box lands at the camera plus (50, 23, 8). With an
							// initial scale of (9, 1, 6), the target becomes (6, 0.67, 4), and the
							// arrow shrinks by the same factor. The smaller y is not animated; it
							// takes effect when updateFrame snaps to the target.
							aBox.transform.position += new Vector3(50, 15, 0);
                            aText.fontSize = 100;
							varTmp /= 1.5f;
							
							aArrow1.renderer.enabled = true;
							aArrow1.transform.localScale /= 1.5f;
							aArrow1.transform.position += new Vector3(51.5f, 21, 0);	
							
							return varTmp;
						}
						
						
						if (identifier == 14)
						{
							aBox.transform.position += new Vector3(40, 15, 0);
                            aText.fontSize = 100;
							varTmp /= 1.5f;
							
							aArrow1.renderer.enabled = true;
							aArrow1.transform.localScale /= 1.5f;
							aArrow1.transform.position += new Vector3(28.5f, 14, 0);
							
							
							return varTmp;
						}
					}
					else
					{
						if (identifier == 16)
						{
							return varTmp;
						}
						
						if (identifier == 18)
						{
							// The hand is lowered by 35, turned a further 270 degrees about y from
							// arrowRot and flattened to half width.
							swipeHand1.renderer.enabled = true;
							swipeHand1.transform.position -= new Vector3(0, 35f, 0);
							swipeHand1.transform.Rotate(0, 270, 0);
							swipeHand1.transform.localScale = new Vector3(0.5f, 1, 1);
							
							return varTmp;
						}
						
						if (identifier == 21)
						{
							return varTmp;
						}
					}
				}
				//endregion IN HOME
			
				//region IN RESEARCH
				else
				{
					if (identifier == 101)
					{
						// The box is moved 30 down with a larger font and shrunk to 1/1.75 of its
						// size. For example, a width of 7 becomes 4.
						aBox.transform.position -= new Vector3(0, 30f, 0);
                        aText.fontSize = 100;
                        varTmp /= 1.75f;

							
						return varTmp;
					}
					
					if (identifier == 150)
					{
						return varTmp;
					}
				}
				//endregion IN RESEARCH
			}
			else if (identifier < 300)
			{
			//region PURCHASE TEXT
				if (identifier == 200)
				{
					aBox.transform.position -= new Vector3(0, 30f, 0);
                    aText.fontSize = 100;
                    varTmp /= 1.75f;
					
					return varTmp;
				}
			//endregion PURCHASE TEXT
			}
			else
			{
			//region YESNO in RESEARCH
				if (identifier == 300)
				{
					// Only moved down by 30. The size stays at the initial size.
					aBox.transform.position -= new Vector3(0, 30f, 0);
						
					return varTmp;
				}
				
				if (identifier == 350)
				{
					return varTmp;
				}
			//endregion YESNO in RESEARCH
			}
			
		}
		else if (identifier < 600)
		//region THIRD QUARTER
		{
				if (identifier < 500)
				//beginning of fight
				{
					if (identifier == 400)
					{
						// The arrow is offset (-63, 40) to the left. Step 500 uses (67, 40) to the
						// right, and 501 repeats this left placement.
						aArrow1.renderer.enabled = true;
                        aArrow1.transform.position += new Vector3(-63f, 40f, 0);
						
						aBox.transform.position -= new Vector3(0, 30f, 0);
						
						return varTmp;
						
					}
					
					if (identifier == 450)
					{
						return varTmp;
					}
					
					if (identifier == 451)
					{
						return varTmp;
					}
					
				}
				else
				//RECOVERING - FIRST BLOOD
				{
					if (identifier == 500)
					{
						aBox.transform.position -= new Vector3(0, 30f, 0);
						
						aArrow1.renderer.enabled = true;
                        aArrow1.transform.position += new Vector3(67f, 40f, 0);
						
						
						return varTmp;
					}
					
					if (identifier == 501)
					{
						aArrow1.renderer.enabled = true;
                        aArrow1.transform.position += new Vector3(-63f, 40f, 0);
						
						aBox.transform.position -= new Vector3(0, 30f, 0);
						
						return varTmp;
					}
				}
			//endregion THIRD QUARTER
		}
		else
		//region FOURTH QUARTER
		{
				//HOME! 1
				if (identifier == 600)
					{
						// The hand is raised by 40, turned 90 degrees about y and flattened, and
						// the text is shrunk to 55.
						swipeHand1.renderer.enabled = true;
						swipeHand1.transform.position += new Vector3(0, 40f, 0);
						swipeHand1.transform.Rotate(0, 90, 0);
						swipeHand1.transform.localScale = new Vector3(0.5f, 1, 1);
						
						aBox.transform.position -= new Vector3(0, 30f, 0);
			            aText.fontSize = 55;
						
						return varTmp;
					}
				
				//FIGHTSCREEN READY
				if (identifier == 700)
				{
					// The box is raised by 10. On the main screen, both arrows are placed with
					// localPosition, which replaces the camera-relative world position set above
					// with one relative to each arrow's parent, and the box size is divided by
					// 1.25.
					aBox.transform.position += new Vector3(0, 10f, 0);
					
					//only when on player side
					if (GameLoop.aView == Parameter.MAIN_SCREEN)
						{
							//info icon
							aArrow1.renderer.enabled = true;
							aArrow1.transform.Rotate(new Vector3(0, 180, 0));
							aArrow1.transform.localPosition = new Vector3(-0.35f, 0.0f, -0.85f);
							
							//info icon2;
							aArrow2.renderer.enabled = true;
							aArrow2.transform.Rotate(new Vector3(0, 180, 0));
							aArrow2.transform.localPosition = new Vector3(0.3f, 0.0f, -0.85f);
							
							varTmp /= 1.25f;
						}
					
					return varTmp;
				}
			//endregion FOURTH QUARTER
		}
		}
		
		//region 1000-1100
		else if (identifier < 1100)
		{
			if (identifier < 1030)
			{
				if (identifier == 1001)
				{	
					//text smaller so that also the tutorial fits on nokia.
					aText.fontSize = 65;
					
					//change position of the box
					aBox.transform.position += new Vector3(0, 16f, 0);
					
					return varTmp;
				}
				
				if (identifier == 1011)
				{
					//change position of the box
					aBox.transform.position += new Vector3(0, 16f, 0);
					
					return varTmp;
				}
				
				// The hand is shown only while at least one interest is below 25. That is the same
				// condition under which updateStatus keeps 1021 visible.
				if (identifier == 1021)
				{
					//change position of the box
					aBox.transform.position += new Vector3(0, 16f, 0);
					
					//Display this only if choice is disabled.
					if ((GameLoop.lNation.aWeaponInterest < 25)||(GameLoop.rNation.aWeaponInterest <25))
						{swipeHand1.renderer.enabled = true;
						swipeHand1.transform.position -= new Vector3(0, 35f, 0);
						swipeHand1.transform.Rotate(0, 270, 0);		
						swipeHand1.transform.localScale = new Vector3(0.5f, 1, 1);}
					
					return varTmp;					
				}
				
				
			}
			else
			{
				// Steps 1031, 1041 and 1042 all sit 30 below the baseline; the last two use font
				// size 70.
				if (identifier == 1031)
				{
					//change position of the box
					aBox.transform.position -= new Vector3(0, 30, 0);
					
					return varTmp;
				}
				
				if (identifier == 1041)
				{
					//change position of the box
					aBox.transform.position -= new Vector3(0, 30, 0);
					
					//adjust font size
					aText.fontSize = 70;
					
					return varTmp;
				}
				
				if (identifier == 1042)
				{
					//change position of the box
					aBox.transform.position -= new Vector3(0, 30, 0);
					
					//adjust font size
					aText.fontSize = 70;
					
					return varTmp;
				}
				
				if (identifier == 1050)
				{
					return varTmp;
				}
			}
		}
		
		else if (identifier < 1250)
		{
			if (identifier == 1101)
			{
				
				// The box is moved down by 30, and the hand is placed 40 above the baseline,
				// turned 90 degrees about y.
				aBox.transform.position -= new Vector3(0, 30f, 0);
				//hand right
				swipeHand1.renderer.enabled = true;
				swipeHand1.transform.position += new Vector3(0, 40f, 0);
				swipeHand1.transform.Rotate(0, 90, 0);
				swipeHand1.transform.localScale = new Vector3(0.5f, 1, 1);		
				
				//make fonttext smaller
				aText.fontSize = 70;
						
				
				return varTmp;
			}
			
			//WHICH NATION 1
			if (identifier == 1111)
				{
					// Each arrow appears only for the side whose interest is below 25. The left
					// arrow moves by (-85.75, -43) and the right by (83.4, -43); both are turned
					// 180 degrees about y and shrunk by 1.8.
					aText.fontSize = 56;
					
					//change position of the box
					aBox.transform.position += new Vector3(0, 11f, 0);
					
					//Display this only if choice is disabled.
					if ((GameLoop.lNation.aWeaponInterest < 25)||(GameLoop.rNation.aWeaponInterest <25))
					{
						
						swipeHand1.renderer.enabled = true;
						swipeHand1.transform.position -= new Vector3(0, 35f, 0);
						swipeHand1.transform.Rotate(0, 270, 0);		
						swipeHand1.transform.localScale = new Vector3(0.5f, 1, 1);
						
						if (GameLoop.lNation.aWeaponInterest < 25)
						{
							aArrow1.renderer.enabled = true;
							aArrow1.transform.Rotate(new Vector3(0, 180, 0));
							aArrow1.transform.position -= new Vector3(85.75f, 43, 0);
							aArrow1.transform.localScale /= 1.8f;
						}
						
						if (GameLoop.rNation.aWeaponInterest < 25)
						{
							aArrow2.renderer.enabled = true;
							aArrow2.transform.Rotate(new Vector3(0, 180, 0));
							aArrow2.transform.position += new Vector3(83.4f, -43, 0);
							aArrow2.transform.localScale /= 1.8f;
						}
						
						}
					return varTmp;
				}
				//WHICH NATION 2
				if (identifier == 1150)
				{	
					return varTmp;
				}
					
				if (identifier == 1161)
				{
					return varTmp;
				}
				
				if (identifier == 1201)
				{
					// Runs only when updateStatus has raised renderSwipeHands. The two hands sit
					// 55 to either side of the baseline, and the right one is turned 180 degrees
					// so the pair mirror each other.
					if (renderSwipeHands)
					{
						aBox.transform.localScale = varTmp;
						//hand left
						swipeHand1.renderer.enabled = true;
						swipeHand1.transform.position -= new Vector3(55f, 0, 0);
						
						//hand right
						swipeHand2.renderer.enabled = true;
						swipeHand2.transform.position += new Vector3(55f, 0, 0);
						swipeHand2.transform.Rotate(0, 180, 0);
						
					}
					return varTmp;
				}				
		}
		else
		{
			if (identifier == 1250)
				{
					return varTmp;
				}
				
			if (identifier == 1301)
				{
					
					// Steps 1301, 1307 and 1311 shift the box 50 to the right, and 1302, 1308 and
					// 1312 shift it 50 to the left. All of them use 0.8 of the initial size.
					aBox.transform.position += new Vector3(50, 0, 0);
					
					varTmp *= 0.8f;
					
					return varTmp;
				}	
				
			if (identifier == 1302)
				{
					
					aBox.transform.position -= new Vector3(50, 0, 0);
					
					varTmp *= 0.8f;
					
					return varTmp;
				}	
				
				if (identifier == 1307)
				{
					
					aBox.transform.position += new Vector3(50, 0, 0);
					
					aArrow1.renderer.enabled = true;
					// The arrow is shrunk by 1.8 and offset (6, 30). Step 1308 uses (106, 30) for
					// its left-shifted box.
					aArrow1.transform.position += new Vector3(6, 30, 0);
					aArrow1.transform.localScale /= 1.8f;
					
					varTmp *= 0.8f;
					
					return varTmp;
				}
				
				if (identifier == 1308)
				{
					
					aBox.transform.position -= new Vector3(50, 0, 0);
					
					aArrow1.renderer.enabled = true;
					aArrow1.transform.position += new Vector3(106, 30, 0);
					aArrow1.transform.localScale /= 1.8f;
					
					varTmp *= 0.8f;
					
					return varTmp;
				}
				
				if (identifier == 1311)
				{
					
					aBox.transform.position += new Vector3(50, 0, 0);
					
					aArrow1.renderer.enabled = true;
					// Subtracting (52, -24, 0) moves the arrow 52 to the left and 24 up, the
					// mirror of step 1312's (50, 24) offset.
					aArrow1.transform.position -= new Vector3(52, -24, 0);
					aArrow1.transform.Rotate(new Vector3(0, 180, 0));
					
					varTmp *= 0.8f;
					aText.fontSize = 55;
					
					return varTmp;
				}
				
				if (identifier == 1312)
				{
					
					aBox.transform.position -= new Vector3(50, 0, 0);
					
					aArrow1.renderer.enabled = true;
					aArrow1.transform.position += new Vector3(50, 24, 0);
					aArrow1.transform.Rotate(new Vector3(0, 180, 0));
					
					varTmp *= 0.8f;
					aText.fontSize = 55;
					
					return varTmp;
				}
		} 
		}
		else if (identifier < 1550)
		//SELECT SUB NATION;
		{
			if (identifier < 1430)
			{
				if (identifier < 1416)
					{
						if (identifier == 1405)
							{
								// On the right nation screen the box goes 40 to the right, and
								// elsewhere 40 to the left. The same mirroring is used through
								// 1446, except for 1425 and 1426.
								if (GameLoop.aView == Parameter.RNATION_SCREEN)
								{
									aBox.transform.position += new Vector3(40, 0, 0);
								}
								else
								{
									aBox.transform.position -= new Vector3(40, 0, 0);
								}
								return varTmp;
							}
						if (identifier == 1406)
							{
								//mirror when on right side
								if (GameLoop.aView == Parameter.RNATION_SCREEN)
								{
									aBox.transform.position += new Vector3(40, 0, 0);
								}
								else
								{
									aBox.transform.position -= new Vector3(40, 0, 0);
								}
								
								aText.fontSize = 55;
								
								return varTmp;
							}
							
						if (identifier == 1415)
							{
								//mirror when on right side
								if (GameLoop.aView == Parameter.RNATION_SCREEN)
								{
									aBox.transform.position += new Vector3(40, 0, 0);
								}
								else
								{
									aBox.transform.position -= new Vector3(40, 0, 0);
								}
								
								aText.fontSize = 57;
								
								return varTmp;
							}
					}
				else
					{
						if (identifier == 1416)
						{
							
							//mirror when on right side
								if (GameLoop.aView == Parameter.RNATION_SCREEN)
								{
									aBox.transform.position += new Vector3(40, 0, 0);
									}
								else
								{
									aBox.transform.position -= new Vector3(40, 0, 0);
								}
								
							aText.fontSize = 68;
							
							return varTmp;
						}	
							
						if (identifier == 1425)
						{
							// Here the box goes the other way: 40 to the left on the right nation
							// screen, with the arrow on the opposite side. Step 1426 uses offsets
							// of 104 and -104.5 instead of 50 and -52.
							if (GameLoop.aView == Parameter.RNATION_SCREEN)
								{
									
									aBox.transform.position -= new Vector3(40, 0, 0);
									
									aArrow1.renderer.enabled = true;
									aArrow1.transform.position += new Vector3(50, 24, 0);
									aArrow1.transform.Rotate(new Vector3(0, 180, 0));
									
								}
							else
								{
									aBox.transform.position += new Vector3(40, 0, 0);
									
									aArrow1.renderer.enabled = true;
									aArrow1.transform.position += new Vector3(-52, 24, 0);
									aArrow1.transform.Rotate(new Vector3(0, 180, 0));	
									
								}
							aText.fontSize = 68;
							varTmp *= 0.8f;
							
							return varTmp;
						
						}
						if (identifier == 1426)
						{
							if (GameLoop.aView == Parameter.RNATION_SCREEN)
								{
									
									aBox.transform.position -= new Vector3(40, 0, 0);
									
									aArrow1.renderer.enabled = true;
									aArrow1.transform.position += new Vector3(104, 24, 0);
									aArrow1.transform.Rotate(new Vector3(0, 180, 0));
									
								}
							else
								{
									aBox.transform.position += new Vector3(40, 0, 0);
									
									aArrow1.renderer.enabled = true;
									aArrow1.transform.position += new Vector3(-104.5f, 24, 0);
									aArrow1.transform.Rotate(new Vector3(0, 180, 0));	
									
								}
							aText.fontSize = 68;
							varTmp *= 0.8f;
							
							return varTmp;
						
						}
					}
				}
			else if (identifier < 1450)
				{
					if (identifier < 1440)
						{
							if (identifier == 1435)
							{
								//mirror when on right side
								if (GameLoop.aView == Parameter.RNATION_SCREEN)
								{
									aBox.transform.position += new Vector3(40, 0, 0);
								}
								else
								{
									aBox.transform.position -= new Vector3(40, 0, 0);
								}
								
								aText.fontSize = 55;
							
								return varTmp;
							}
						
							if (identifier == 1436)
							{
								//mirror when on right side
								if (GameLoop.aView == Parameter.RNATION_SCREEN)
								{
									aBox.transform.position += new Vector3(40, 0, 0);
								}
								else
								{
									aBox.transform.position -= new Vector3(40, 0, 0);
								}
							
								return varTmp;
							}
						}
					else
						{
							if (identifier == 1445)
							{
								//mirror when on right side
								if (GameLoop.aView == Parameter.RNATION_SCREEN)
								{
									aBox.transform.position += new Vector3(40, 0, 0);
								}
								else
								{
									aBox.transform.position -= new Vector3(40, 0, 0);
								}
								
								aText.fontSize = 68;
							
								return varTmp;
							}
							
							if (identifier == 1446)
							{
								//mirror when on right side
								if (GameLoop.aView == Parameter.RNATION_SCREEN)
								{
									aBox.transform.position += new Vector3(40, 0, 0);
								}
								else
								{
									aBox.transform.position -= new Vector3(40, 0, 0);
								}
								
								aText.fontSize = 57;
							
								return varTmp;
							}
							
							
						}
				}
			else
				{
					//CONTINUE; ARROWS
					if (identifier == 1450)
						{
							return varTmp;
						}
						
						if (identifier == 1501)
						{
								aText.fontSize = 55;
							
							return varTmp;
						}	
				
				}
		}
		else if (identifier < 2060)
		{
			//first window
			if (identifier < 1850)
			{
				if (identifier == 1550)
					{
						return varTmp;
					}
				
				if (identifier == 1701)
					{
						aText.fontSize = 55;
						
						
						// Two arrows are placed at (-75, -20) and (77, -20) from the baseline.
						aArrow1.renderer.enabled = true;
                        aArrow1.transform.position += new Vector3(-75f, -20f, 0);
						
						aArrow2.renderer.enabled = true;
                        aArrow2.transform.position += new Vector3(77f, -20f, 0);
						
						return varTmp;
					}
					
					if (identifier == 1801)
					{
						return varTmp;
					}
			
			
			
			}
			else
			{
				//final home arrow explanation
				if (identifier == 2001)
					{
						// The box is lowered by 20, and the hand is raised by 35 and turned 90
						// degrees about y, as in step 600.
						aText.fontSize = 65;
						
						aBox.transform.position -= new Vector3(0, 20f, 0);
						
						swipeHand1.renderer.enabled = true;
						swipeHand1.transform.position += new Vector3(0, 35f, 0);
						swipeHand1.transform.Rotate(0, 90, 0);
						swipeHand1.transform.localScale = new Vector3(0.5f, 1, 1);
						
						return varTmp;
					}
				
				if (identifier == 2050)
					{
						return varTmp;
					}
				
				if (identifier == 2051)
					{
						return varTmp;
					}
				
			}
			
		
		}
		else if (identifier < 2100)
		{
			if (identifier == 2061)
					{
						aText.fontSize = 56;
						
						return varTmp;
					}
			
			if (identifier == 2071)
					{
						aText.fontSize = 65;
						
						return varTmp;
					}
					
				if (identifier == 2081)
					{
								// The box is moved 40 to the left, and the two arrows sit at (69,
								// -20) and (105, -10) from the baseline.
								aBox.transform.position -= new Vector3(40, 0, 0);
							
						aText.fontSize = 55;
						
						aArrow1.renderer.enabled = true;
                        aArrow1.transform.position += new Vector3(69f, -20f, 0);
						
						aArrow2.renderer.enabled = true;
                        aArrow2.transform.position += new Vector3(105f, -10f, 0);
						
						return varTmp;
					}
		}
		else
		{
				// Steps 2101 to 2131 change only the font size, keeping the baseline placement and
				// the initial size.
				if (identifier == 2101)
					{
						aText.fontSize = 55;
						
						return varTmp;
					}
				
				if (identifier == 2111)
					{
						aText.fontSize = 57;
						
						return varTmp;
					}
				
				if (identifier == 2121)
					{
						aText.fontSize = 56;
						
						return varTmp;
					}
					
					if (identifier == 2131)
					{
						aText.fontSize = 62;
						
						return varTmp;
					}		
		}
		
		
		//return and reset to initial size
		return varTmp;
	}
	
}
