using UnityEngine;

public class Border : MonoBehaviour {
	public GameObject border;
	GameObject lNationRacks;
	GameObject rNationRacks;
	
	/// <summary>
	/// Must run before the other methods, since it caches the border object and both barracks they
	/// read.
	/// </summary>
	public void init(Nation lNation, Nation rNation){
		this.border = GameObject.Find("Border");
		this.lNationRacks = lNation.barracks;
		this.rNationRacks = rNation.barracks;
		
		// Centres the border midway between the barracks, so both territory-lost values start at
		// zero.
		border.transform.position = new Vector3((lNationRacks.transform.position.x + rNationRacks.transform.position.x)/2,
		                                     border.transform.position.y,
		                                     border.transform.position.z);
	}
	
	public bool updateStatus(float fpDiff){
		// Shifts the border along its own x axis by fpDiff scaled down by the divider; the sign of
		// fpDiff picks the direction.
		border.transform.Translate(new Vector3(fpDiff/Parameter.BORDER_SPEED_DIVIDER,0,0));

		
		// Equals (2B - L - R)/(R - L). With L=0, R=10: B=5 gives 0, B=8 gives 0.6 and B=10 gives
		// 1.
		GameLoop.rNation.updateHighestPercentageTerritoryLost(
			(rNationRacks.transform.position.x - lNationRacks.transform.position.x - 2*(rNationRacks.transform.position.x - border.transform.position.x))
			/(rNationRacks.transform.position.x - lNationRacks.transform.position.x));
		
		// Negative of the right value: with L=0, R=10, B=2 gives 0.6.
		GameLoop.lNation.updateHighestPercentageTerritoryLost(
			(lNationRacks.transform.position.x - rNationRacks.transform.position.x - 2*(lNationRacks.transform.position.x - border.transform.position.x))
			/(lNationRacks.transform.position.x - rNationRacks.transform.position.x));
		
		// True once the border reaches either barracks, ending the war.
		return (border.transform.position.x <= lNationRacks.transform.position.x 
		        || border.transform.position.x >= rNationRacks.transform.position.x);

	}
		
	public bool didRedWinTheWar(){
		return border.transform.position.x <= lNationRacks.transform.position.x;
	}
	
	public bool didBlueWinTheWar(){
		return border.transform.position.x >= rNationRacks.transform.position.x;
	}
	
	/// <summary>
	/// Computes the same ratios as updateStatus without recording them.
	/// </summary>
	public float calculatePercentageTerritoryLost(bool bIsR){
		if(bIsR)
			return (rNationRacks.transform.position.x - lNationRacks.transform.position.x - 2*(rNationRacks.transform.position.x - border.transform.position.x))
			/(rNationRacks.transform.position.x - lNationRacks.transform.position.x);
		else
			return (lNationRacks.transform.position.x - rNationRacks.transform.position.x - 2*(lNationRacks.transform.position.x - border.transform.position.x))
			/(lNationRacks.transform.position.x - rNationRacks.transform.position.x);

	}
	

}
