using UnityEngine;

/// <summary>
/// Handles one weapon card in the factory. Its status moves from locked to available to researched
/// to sold, and each status sets a material; the sold status also shows a banner. Touching a card
/// highlights it and fills the research panel through displayStats. Researched weapons can be
/// dragged. On release, the drop point is checked against the left and right nation boxes before
/// the card snaps back. A valid drop assigns the weapon to that nation and offers a deal.
/// </summary>
public class Weapon : MonoBehaviour {

	public string aName;
	public string aDescription;
	public float aFirePower;
	public int aCollateralDmg;
	public int aCost;
	public int aStatus;
	public int aType;

	//Weapons that will be unlocked after purchase, (Null - unset)
	public Weapon aNextWeapon1;
	public Weapon aNextWeapon2;

	private Vector3 screenPoint;
	private Vector3 offset;
	private Vector3 initialPoint;

	//Weapon that is left/right of middle
	public GameObject leftWeap, rightWeap;

	public Material crateMaterial, bluePrintMaterial, bluePrintSelectedMaterial, weaponResearchedMaterial, weaponResearchedSelectedMaterial, weaponIconMaterial, weaponIconSelectedMaterial, weaponMaterial;
	public GameObject soldBanner;
	private Vector3 soldBannerPos;

	// Use this for initialization
	void Start () {
		// Applies the status set in the inspector so the card starts with the matching material.
		setStatus(aStatus);
		initialPoint = this.transform.position;
		if (soldBanner != null) {
			// The sold banner is parked at the hidden z until the weapon is sold.
			soldBannerPos = new Vector3(soldBanner.transform.position.x, soldBanner.transform.position.y, Parameter.HIDDEN);
			soldBanner.transform.position = soldBannerPos;
		}
	}
	
	public void setStatus(int pStatus){
		aStatus = pStatus;
		if( aStatus == Parameter.WEAPON_LOCKED){
			transform.renderer.material = crateMaterial;
		}else if( aStatus == Parameter.WEAPON_AVAILABLE ) {
			transform.renderer.material = bluePrintMaterial;
		}else if( aStatus == Parameter.WEAPON_RESEARCHED) {
			transform.renderer.material = weaponResearchedMaterial;
		}else if( aStatus == Parameter.WEAPON_SOLD) {
			if (soldBanner != null) {
				transform.renderer.material = weaponIconMaterial;
				soldBannerPos.x = soldBanner.transform.position.x;
				soldBannerPos.y = soldBanner.transform.position.y;
				// Selling brings the banner into view by moving it to the visible z.
				soldBannerPos.z = Parameter.WEAPON_SOLD_VISIBLE;
				soldBanner.transform.position = soldBannerPos;
			}
		}
	}

	public void selectWeapon() {
		// Clears other highlights, then records the card's resting position so that a drag can
		// return it there.
		GameLoop.resetHighlightWeapons();
		initialPoint = this.transform.position;
		if( aStatus == Parameter.WEAPON_LOCKED){
			
		}else if( aStatus == Parameter.WEAPON_AVAILABLE ) {
			SoundSystem.menuClick();
			transform.renderer.material = bluePrintSelectedMaterial;
			GameLoop.factory.aResearch.displayStats (this); 
		}else if( aStatus == Parameter.WEAPON_RESEARCHED) {
			SoundSystem.menuClick();
			transform.renderer.material = weaponResearchedSelectedMaterial;
			GameLoop.factory.aResearch.displayStats (this); 
			if( !GameLoop.lNation.bDealCompetitor) {
				GameLoop.flash(GameObject.Find("LWeaponFrame").renderer);
			}
			if( !GameLoop.rNation.bDealCompetitor) {
				GameLoop.flash(GameObject.Find("RWeaponFrame").renderer);
			}
		}else if( aStatus == Parameter.WEAPON_SOLD) {
			SoundSystem.menuClick();
			transform.renderer.material = weaponIconSelectedMaterial;
			GameLoop.factory.aResearch.displayStats (this);
		}
	}
	public void findSelectedWeapon(){
		if( aStatus == Parameter.WEAPON_RESEARCHED) {
			SoundSystem.menuClick();
			transform.renderer.material = weaponResearchedSelectedMaterial;
			GameLoop.flash(renderer);
			GameLoop.factory.aResearch.displayStats (this); 
		}else if( aStatus == Parameter.WEAPON_SOLD) {
			SoundSystem.menuClick();
			transform.renderer.material = weaponIconSelectedMaterial;
			GameLoop.flash(renderer);
			GameLoop.factory.aResearch.displayStats (this);
		}
	}
	
	public void weaponTouched(Vector2 pos){
		selectWeapon ();
		offset.x = pos.x;
		// The touch position becomes the base for drag deltas.
		offset.y = pos.y;
		offset.z = 0f;
	}
	public void weaponDragged(Vector2 pos){
		if( aStatus == Parameter.WEAPON_RESEARCHED) {
			GameLoop.factory.curScreenPoint.x = pos.x;
			GameLoop.factory.curScreenPoint.y = pos.y;
			GameLoop.factory.curScreenPoint.z = 0f;
			
			// Turns the screen drag delta into a world delta scaled by 128×1.4 horizontally and
			// 72×1.4 vertically. For example, 100 px on a 1280 px wide screen moves the card 14
			// units.
			GameLoop.factory.tmpDragVector.x = this.transform.position.x + ((GameLoop.factory.curScreenPoint.x - offset.x)/Screen.width * 128f * 1.4f);
			GameLoop.factory.tmpDragVector.y = this.transform.position.y + ((GameLoop.factory.curScreenPoint.y - offset.y)/Screen.height * 72f * 1.4f);
			GameLoop.factory.tmpDragVector.z = Parameter.WEAPON_DRAG_Z;
			this.transform.position = GameLoop.factory.tmpDragVector;
			// The base is updated on every drag, so each move applies only the change since the
			// last event.
			offset = GameLoop.factory.curScreenPoint;
		}
	}
	public void weaponUntouched(){
		// The drop is checked before the card snaps back to initialPoint, because the check reads
		// the dropped position.
		checkIfWithinEitherBoxes ();
		this.transform.position = initialPoint;
	}
	
	private void checkIfWithinEitherBoxes() {
		//within left box
		if(this.transform.position.x < Parameter.WEAPON_LEFT_BOX_END_X + GameLoop.camera.transform.position.x - Parameter.CAMERA_MAIN_X) {
			if(this.transform.position.x > Parameter.WEAPON_LEFT_BOX_START_X + GameLoop.camera.transform.position.x - Parameter.CAMERA_MAIN_X) {
				if(this.transform.position.y > Parameter.WEAPON_BOX_END_Y) {
					if(this.transform.position.y < Parameter.WEAPON_BOX_START_Y) {
						// A nation with a competitor deal accepts the weapon only if its current
						// weapon interest is below the replaceable threshold. The competitor
						// weapon's firepower is read only in that case.
						if (GameLoop.lNation.bDealCompetitor == false || Nation.calculatePercentageWI(GameLoop.lNation.aWeaponInterest, GameLoop.lNation.aWeapon.aFirePower) < Parameter.COMPETITOR_REPLACEABLE_WEAPON_WI) {
							if (GameLoop.lNation.bDealCompetitor == true ) {
								SoundSystem.competitorIsDone();
							}
							SoundSystem.weaponSelect ();
							GameLoop.resetHighlightWeapons();
							leftWeap.renderer.enabled = true;
							leftWeap.renderer.material = weaponMaterial;
							leftWeap.GetComponent<Interact>().setName(aName );
							GameLoop.factory.aLWeapon = this;
							GameLoop.factory.updateStatus();
							GameLoop.lNation.aWeaponInterest =  Nation.calculateWI(aFirePower);
							GameLoop.lNation.aWeaponInterestProgress.setStatus(100f);
							// The last argument is 0 when the border lies midway between the
							// barracks and moves toward ±1 as the border nears one of them. For
							// example, barracks at -100 and 100 with the border at 50 give -0.5
							// here and 0.5 for the right side.
							GameLoop.lNation.offerDeal(GameLoop.factory.aLWeapon, GameLoop.rNation.aWeapon, (GameLoop.lNation.barracks.transform.position.x - GameLoop.rNation.barracks.transform.position.x - 2 * (GameLoop.lNation.barracks.transform.position.x - GameLoop.border.border.transform.position.x)) / (GameLoop.lNation.barracks.transform.position.x - GameLoop.rNation.barracks.transform.position.x));
							GameLoop.factory.gainedMoneyFromBlue = 0;
						}
					}
				}		
			}
		}

		//within right box
		if(this.transform.position.x < Parameter.WEAPON_RIGHT_BOX_END_X + GameLoop.camera.transform.position.x - Parameter.CAMERA_MAIN_X) {
			if(this.transform.position.x > Parameter.WEAPON_RIGHT_BOX_START_X + GameLoop.camera.transform.position.x - Parameter.CAMERA_MAIN_X) {
				if(this.transform.position.y > Parameter.WEAPON_BOX_END_Y) {
					if(this.transform.position.y < Parameter.WEAPON_BOX_START_Y) {
						if (GameLoop.rNation.bDealCompetitor == false || Nation.calculatePercentageWI(GameLoop.rNation.aWeaponInterest, GameLoop.rNation.aWeapon.aFirePower) < Parameter.COMPETITOR_REPLACEABLE_WEAPON_WI) {
							if (GameLoop.rNation.bDealCompetitor == true ) {
								SoundSystem.competitorIsDone();
							}
							SoundSystem.weaponSelect ();
							GameLoop.resetHighlightWeapons();
							rightWeap.renderer.enabled = true;
							rightWeap.renderer.material = weaponMaterial;
							rightWeap.GetComponent<Interact>().setName(aName );
							GameLoop.factory.aRWeapon = this;
							GameLoop.factory.updateStatus();
							GameLoop.rNation.aWeaponInterest = Nation.calculateWI(aFirePower);
							GameLoop.rNation.aWeaponInterestProgress.setStatus(100f);
							// This is the same deal calculation as the left side, with the two
							// barracks swapped.
							GameLoop.rNation.offerDeal(GameLoop.factory.aRWeapon, GameLoop.lNation.aWeapon, (GameLoop.rNation.barracks.transform.position.x - GameLoop.lNation.barracks.transform.position.x - 2 * (GameLoop.rNation.barracks.transform.position.x - GameLoop.border.border.transform.position.x)) / (GameLoop.rNation.barracks.transform.position.x - GameLoop.lNation.barracks.transform.position.x));
							GameLoop.factory.gainedMoneyFromRed = 0;
						}
					}
				}		
			}
		}
	}
}
