/*
 * Tracks the player's money and shows it as text that is briefly tinted on a rise or drop, and
 * shows the fire power and collateral damage of the right and left nations' weapons. init must run
 * first: it finds scene objects by name, hides the weapon stat displays, calls Research.init and
 * sets starting money. updateStatus then runs each time step, comparing the displayed text with
 * aMoney before overwriting it and letting moneyChangeColor handle the tint. gameOver hides the
 * money display.
 */
using UnityEngine;

public class Factory : MonoBehaviour {
	
	public int aMoney;
	public Weapon aRWeapon, aLWeapon;
	public Research aResearch;
	
	//factory's private variables
	private TextMesh aNumber, aDollarSign, aMillionSign;
	private GameObject aRCollateralDmg, aLCollateralDmg, aRFirePower, aLFirePower;
	
	//for display gain colors
	Color firePowerColor, normalColor, gainColor, lossColor;
	/// <summary>
	/// Counts calls to moneyChangeColor while a tint is shown.
	/// </summary>
	int counter;
	/// <summary>
	/// Set by updateStatus and cleared only when the tint delay runs out.
	/// </summary>
	bool displayLoss, displayGain;
	
	//money from kill enemys
	public int gainedMoneyFromBlue, gainedMoneyFromRed;
	
	
	
	//for mouse drag
	public Vector3 tmpDragVector;
	public Vector3 curScreenPoint;

	// Use this for initialization
	public void init () {
		
		//colors
		firePowerColor = new Color (0.25f, 0.2f, 0.2f);
		gainColor = new Color (0.3f, 0.6f, 0.3f);
		lossColor = new Color (0.6f, 0.3f, 0.3f);
		
		//Right Nation weapon
		aRWeapon = GameLoop.rNation.aWeapon;
		
		// Weapon stat objects start hidden and are shown by updateStatus once that weapon has
		// nonzero fire power.
		aRCollateralDmg = GameObject.Find("RCollateralDmg");
		aRCollateralDmg.renderer.enabled = false;
		
		aRFirePower = GameObject.Find("RFirePower");
		aRFirePower.renderer.enabled = false;
		aRFirePower.renderer.material.color = firePowerColor;
		
		
		//Left Nation weapon
		aLWeapon = GameLoop.lNation.aWeapon;
		
		aLCollateralDmg = GameObject.Find("LCollateralDmg");
		aLCollateralDmg.renderer.enabled = false;
		
		aLFirePower = GameObject.Find("LFirePower");
		aLFirePower.renderer.enabled = false;
		aLFirePower.renderer.material.color = firePowerColor;
		
		//WeaponStatsScreen's Research
		aResearch = GameObject.Find("WeaponStatsScreen").GetComponent<Research>();
		aResearch.init();
		
		//initial money
		aMoney = Parameter.MONEY_INIT;
		aNumber = GameObject.Find("Money").GetComponent<TextMesh>();
		// Writing the starting value here gives updateStatus a number to parse on its first call.
		aNumber.text = aMoney.ToString();
		
		//$ sign
		aDollarSign = GameObject.Find("DollarSign").GetComponent<TextMesh>();
		aMillionSign = GameObject.Find("MillionSign").GetComponent<TextMesh>();
		
		//normal color
		normalColor = aNumber.renderer.material.color;
		
		//gains money from killing
		gainedMoneyFromBlue = gainedMoneyFromRed = 0;
		
		//mouse drag
		tmpDragVector = new Vector3(0,0,0);
		curScreenPoint = new Vector3(0,0,0);	
		
	}
	
	/// <summary>
	/// Gain takes precedence if both flags are set, and a new change during a tint does not restart
	/// the count. With a delay of 30, the 31st tinted call restores normalColor and clears both
	/// flags.
	/// </summary>
	void moneyChangeColor()
	{
		if (displayGain) {
			counter ++;
			aNumber.renderer.material.color = gainColor;
			aDollarSign.renderer.material.color = gainColor;
			aMillionSign.renderer.material.color = gainColor;
		}
		else if (displayLoss) {
			counter ++;
			aNumber.renderer.material.color = lossColor;
			aDollarSign.renderer.material.color = lossColor;
			aMillionSign.renderer.material.color = lossColor;
		}
		else {
			// With no change pending the count stays at zero.
			counter = 0;
		}
		
		if (counter > Parameter.FEEDBACK_MONEY_COLOR_DELAY) {
			counter = 0;
			displayGain = false;
			displayLoss = false;
			aNumber.renderer.material.color = normalColor;
			aDollarSign.renderer.material.color = normalColor;
			aMillionSign.renderer.material.color = normalColor;
		}
		
	}
	
	//see what happend in this time step
	public void updateStatus()
	{
		//display money gain
		if (int.Parse(aNumber.text)<aMoney) {
			
			displayGain = true;
			
		}
		// Both checks read the previous value still held in aNumber.text, so they must come before
		// the text is overwritten with aMoney below.
		if (int.Parse(aNumber.text)>aMoney) {
			
			displayLoss = true;
			
		}
		
		//change color
		moneyChangeColor();
		//display money gain/loss
		aNumber.text = aMoney.ToString();
		
		//weapon stats display
		if (aRWeapon.aFirePower != 0) {
			// Nothing here hides the stats again, so once shown they stay visible even if fire
			// power later returns to zero.
			aRFirePower.renderer.enabled = true;
			aRFirePower.GetComponent<TextMesh>().text = aRWeapon.aFirePower.ToString();
			
			aRCollateralDmg.renderer.enabled = true;
			// The red channel grows with the collateral level, so a level of 4 gives red 0.4
			// against 0.2 green and blue.
			aRCollateralDmg.renderer.material.color = new Color(aRWeapon.aCollateralDmg / 10f, 0.2f, 0.2f);
			// A level that matches none of the five Parameter constants leaves the previous label
			// in place.
			if (aRWeapon.aCollateralDmg == Parameter.WEAPON_COLLATERAL_SAFE) {
				aRCollateralDmg.GetComponent<TextMesh>().text = "安全";
			}
			else if (aRWeapon.aCollateralDmg == Parameter.WEAPON_COLLATERAL_LOW) {
				aRCollateralDmg.GetComponent<TextMesh>().text = "低";
			}
			else if (aRWeapon.aCollateralDmg == Parameter.WEAPON_COLLATERAL_MEDIUM) {
				aRCollateralDmg.GetComponent<TextMesh>().text = "中";
			}
			else if (aRWeapon.aCollateralDmg == Parameter.WEAPON_COLLATERAL_HIGH) {
				aRCollateralDmg.GetComponent<TextMesh>().text = "高";
			}
			else if (aRWeapon.aCollateralDmg == Parameter.WEAPON_COLLATERAL_HAZARDOUS) {
				aRCollateralDmg.GetComponent<TextMesh>().text = "危险";
			}
		}
		// Same display logic as the right weapon, applied to the left nation's objects.
		if (aLWeapon.aFirePower != 0) {
			aLFirePower.renderer.enabled = true;
			aLFirePower.GetComponent<TextMesh>().text = aLWeapon.aFirePower.ToString();
			
			aLCollateralDmg.renderer.enabled = true;
			aLCollateralDmg.renderer.material.color = new Color(aLWeapon.aCollateralDmg / 10f, 0.2f, 0.2f);
			if (aLWeapon.aCollateralDmg == Parameter.WEAPON_COLLATERAL_SAFE) {
				aLCollateralDmg.GetComponent<TextMesh>().text = "安全";
			}
			else if (aLWeapon.aCollateralDmg == Parameter.WEAPON_COLLATERAL_LOW) {
				aLCollateralDmg.GetComponent<TextMesh>().text = "低";
			}
			else if (aLWeapon.aCollateralDmg == Parameter.WEAPON_COLLATERAL_MEDIUM) {
				aLCollateralDmg.GetComponent<TextMesh>().text = "中";
			}
			else if (aLWeapon.aCollateralDmg == Parameter.WEAPON_COLLATERAL_HIGH) {
				aLCollateralDmg.GetComponent<TextMesh>().text = "高";
			}
			else if (aLWeapon.aCollateralDmg == Parameter.WEAPON_COLLATERAL_HAZARDOUS) {
				aLCollateralDmg.GetComponent<TextMesh>().text = "危险";
			}
		}
	}
	
	/// <summary>
	/// Only the money number and its two signs are hidden; the weapon stat displays stay as they
	/// are.
	/// </summary>
	public void gameOver()
	{
		//disable money display
		aNumber.renderer.enabled = aDollarSign.renderer.enabled = aMillionSign.renderer.enabled = false;
	}
}
