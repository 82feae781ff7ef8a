using UnityEngine;

/// <summary>
/// Runs the research panel for the weapon currently selected. displayStats fills in the text fields
/// and colours the buy button and cost. wasTouched buys the weapon when it is available and
/// affordable: it takes the money, marks the weapon researched and unlocks its follow-up weapons.
/// weaponWasPurchased reports each purchase once, and reset clears the selection.
/// </summary>
public class Research : MonoBehaviour {

	private Weapon aWeaponToResearch;
	public GameObject aFirePower, aCost, aCollateralDmg, aName, aDescription;
	public Material deactive, active;
	private Color color;

	private bool weaponSelected;
	private bool weaponPurchased;

	public void init(){
		aFirePower.renderer.enabled = false;
		aCollateralDmg.renderer.enabled = false;
		aCost.renderer.enabled = false;
		aName.renderer.enabled = false;
		aDescription.renderer.enabled = false;
		this.renderer.material = deactive;
		// Sets the greyed-out starting colours for the stat text; the firepower and cost text get
		// a reddish grey.
		color = new Color (0.25f, 0.2f, 0.2f);
		aFirePower.renderer.material.color = color;
		aCost.renderer.material.color = color;
		color = new Color (0.23529412f, 0.23529412f, 0.23529412f);
		aName.renderer.material.color = color;
		aDescription.renderer.material.color = color;
		weaponSelected = false;
		weaponPurchased = false;
	}

	public void wasTouched(){
		// A purchase is possible only for a selected weapon in the available state. Locked,
		// researched or sold weapons ignore the touch.
		if(aWeaponToResearch != null && aWeaponToResearch.aStatus == Parameter.WEAPON_AVAILABLE){
			if ( GameLoop.factory.aMoney >= (aWeaponToResearch.aCost) ) {
				SoundSystem.weaponBuy();
				GameLoop.factory.aMoney = GameLoop.factory.aMoney - (aWeaponToResearch.aCost);
				// The factory refreshes its status right after the money is deducted.
				GameLoop.factory.updateStatus();
				aWeaponToResearch.setStatus(Parameter.WEAPON_RESEARCHED);
				aWeaponToResearch.transform.renderer.material = aWeaponToResearch.weaponResearchedSelectedMaterial;
			
				// Researching unlocks up to two follow-up weapons. Only locked ones change, so
				// weapons that are already available or further along keep their status.
				if( aWeaponToResearch.aNextWeapon1 != null && aWeaponToResearch.aNextWeapon1.aStatus == Parameter.WEAPON_LOCKED){
					aWeaponToResearch.aNextWeapon1.setStatus(Parameter.WEAPON_AVAILABLE);
				}
			
				if( aWeaponToResearch.aNextWeapon2 != null && aWeaponToResearch.aNextWeapon2.aStatus == Parameter.WEAPON_LOCKED){
					aWeaponToResearch.aNextWeapon2.setStatus(Parameter.WEAPON_AVAILABLE);
				}
				GameLoop.flash(GameObject.Find("LWeaponFrame").renderer);
				GameLoop.flash(GameObject.Find("RWeaponFrame").renderer);
				weaponPurchased = true;
			} else {
				// When money is short, the cost text flashes instead of a purchase taking place.
				GameLoop.flash(aCost.renderer);
			}
		}
	}

	public void unTouchedResearch(){
		this.renderer.material = deactive;
	}

	public void reset(){
		aWeaponToResearch = null;
		aFirePower.renderer.enabled = false;
		aCollateralDmg.renderer.enabled = false;
		aCost.renderer.enabled = false;
		aName.renderer.enabled = false;
		aDescription.renderer.enabled = false;
		this.renderer.material = deactive;
		// weaponPurchased is left as it is, so a pending purchase can still be read after a reset.
		weaponSelected = false;
	}

	public void displayStats(Weapon pWeapon){
		weaponSelected = true;
		aWeaponToResearch = pWeapon;
		// The buy button is active only when the weapon is available and affordable at the moment
		// it is selected. It is not updated later if money changes.
		if (aWeaponToResearch.aStatus == Parameter.WEAPON_AVAILABLE && GameLoop.factory.aMoney >= aWeaponToResearch.aCost) {
			this.renderer.material = active;
			GameLoop.flash(renderer);
		}else{
			this.renderer.material = deactive;
		}
		
		aFirePower.renderer.enabled = true;
		aFirePower.GetComponent<TextMesh>().text = ((int)pWeapon.aFirePower).ToString();
		
		aCost.renderer.enabled = true;
		// The cost stays grey for weapons that are not available. Available weapons get green when
		// affordable and red when not.
		aCost.renderer.material.color = new Color (0.23529412f, 0.23529412f, 0.23529412f);

		if (aWeaponToResearch.aStatus == Parameter.WEAPON_AVAILABLE ) {
			if (GameLoop.factory.aMoney >= aWeaponToResearch.aCost){
				aCost.renderer.material.color = new Color (0.1f, 0.3f, 0.1f);
			}else{
				aCost.renderer.material.color = new Color (0.4f, 0.1f, 0.1f);
			}
		}

		aCost.GetComponent<TextMesh>().text = pWeapon.aCost.ToString();

		aCollateralDmg.renderer.enabled = true;
		// The red channel grows with collateral damage. For example, collateral 5 gives red 0.5.
		aCollateralDmg.renderer.material.color = new Color (pWeapon.aCollateralDmg/10f, 0.2f, 0.2f);

		// Values that match none of the collateral constants leave the previous label text
		// unchanged.
		if(pWeapon.aCollateralDmg == Parameter.WEAPON_COLLATERAL_SAFE){
			aCollateralDmg.GetComponent<TextMesh>().text = "安全";
		} else if (pWeapon.aCollateralDmg ==  Parameter.WEAPON_COLLATERAL_LOW){
			aCollateralDmg.GetComponent<TextMesh>().text = "低";
		} else if (pWeapon.aCollateralDmg ==  Parameter.WEAPON_COLLATERAL_MEDIUM){
			aCollateralDmg.GetComponent<TextMesh>().text = "中";
		} else if (pWeapon.aCollateralDmg ==  Parameter.WEAPON_COLLATERAL_HIGH){
			aCollateralDmg.GetComponent<TextMesh>().text = "高";
		} else if (pWeapon.aCollateralDmg ==  Parameter.WEAPON_COLLATERAL_HAZARDOUS){
			aCollateralDmg.GetComponent<TextMesh>().text = "危险";
		}
		
		aName.renderer.enabled = true;
		aName.GetComponent<TextMesh>().text = pWeapon.aName.ToString();
		
		aDescription.renderer.enabled = true;
		aDescription.GetComponent<TextMesh>().text = pWeapon.aDescription.ToString();
	}

	public bool weaponIsSelected(){
		return weaponSelected;
	}

	public bool weaponWasPurchased(){
		// Read-and-clear: it returns true once per purchase, then false until the next purchase.
		bool temp = weaponPurchased;
		weaponPurchased = false;
		return temp;
	}
}
