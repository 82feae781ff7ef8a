/*
 * Simulates a rival arms dealer that can take over supplying either nation. competitorUpdate is
 * meant to run once per simulation step. It raises a counter for the side whose factory weapon is
 * weaker or whose territory is shrinking, lowers it for the stronger side, and raises warning
 * flags as it crosses thresholds that shrink as the battlefield weapon level grows. Past the last
 * threshold, a random draw decides whether that nation signs with the competitor. While a deal
 * lasts, updateStatus and dealWeapon install a stronger generated weapon in the factory slot and
 * sell it at random intervals until the nation's weapon interest runs out or the slot is replaced.
 */
using UnityEngine;

/*
 * Class storing how a competitor performs during the simulation
 */
public class Competitor : MonoBehaviour
{
    /// <summary>
    /// Each side's competitor weapon is created once in init and reused across deals; only its
    /// stats change in generateWeapon.
    /// </summary>
    private Weapon aLeftWeapon;
    private Weapon aRightWeapon;
    /// <summary>
    /// True once the current deal's weapon has been generated and installed, so updateStatus does
    /// it only once per deal; dealWeapon clears it when the deal ends.
    /// </summary>
    private bool bLeftWeaponSold;
    private bool bRightWeaponSold;
    /// <summary>
    /// Step counters since the last competitor sale for each side; compared against a random supply
    /// delay in dealWeapon.
    /// </summary>
    private int aLeftSupplyCounter;
    private int aRightSupplyCounter;
    private Material aImage;
    /// <summary>
    /// Pressure counters that drive the warnings and the deal decision in competitorUpdate; reset
    /// to zero whenever a deal starts or ends.
    /// </summary>
    public int aLeftCounter;
    public int aRightCounter;
    public int bothCounter;
    /// <summary>
    /// leftWarned/rightWarned mark that the first warning was posted; the LastWarned pair mark the
    /// final warning, so each notice is posted once until the flags are cleared.
    /// </summary>
    public bool leftLastWarned;
    public bool rightLastWarned;
    public bool leftWarned;
    public bool rightWarned;
    public bool bothWarned;


	/*
     * Initialize competitor's parameter
     */
    public void init(Material pImage)
    {
        aLeftCounter = 0;
        aRightCounter = 0;
        bothCounter = 0;
        aLeftSupplyCounter = 0;
        aRightSupplyCounter = 0;
        bLeftWeaponSold = false;
        bRightWeaponSold = false;
        aImage = pImage;

        // Both weapons are added as components of the same plane primitive, which carries the
        // competitor material.
        GameObject aWeapon = GameObject.CreatePrimitive(PrimitiveType.Plane);
        aWeapon.renderer.material = aImage;
        aLeftWeapon = aWeapon.AddComponent<Weapon>();
        aRightWeapon = aWeapon.AddComponent<Weapon>();
        aRightWeapon.aName = "Competitor_Weapon";
        aLeftWeapon.aName = "Competitor_Weapon";
        // leftWeap and rightWeap are looked up by scene name and are the renderers that
        // updateStatus recolours when a deal starts.
        aLeftWeapon.leftWeap = GameObject.Find("WeaponLeft");
        aRightWeapon.rightWeap = GameObject.Find("WeaponRight");
    }

	/*
     * Update competitor parameter:
     * Compares the counter to a certain value, if it is greater it means
     * the counterpart has just fired it's weapon and they will consider
     * to buy it for themselves.
     * 
     * Every threshold is divided by currentWeapon ^ 0.4.
     */
    public void competitorUpdate()
    {
        // Counter adjustments only run while at least one nation has no competitor deal; the
        // warning and deal checks below run regardless.
        if (!GameLoop.lNation.bDealCompetitor || !GameLoop.rNation.bDealCompetitor)
        {
            // Pressure only builds once either factory weapon exceeds the minimum fire power and
            // neither is a WMD.
            if ((GameLoop.factory.aLWeapon.aFirePower > Parameter.COMPETITOR_MIN_FP ||
                GameLoop.factory.aRWeapon.aFirePower > Parameter.COMPETITOR_MIN_FP) && 
                GameLoop.factory.aLWeapon.aType != Parameter.WMD && 
                GameLoop.factory.aRWeapon.aType != Parameter.WMD)
            {
                //comparison between the two weapons
                if (GameLoop.factory.aLWeapon.aFirePower < GameLoop.factory.aRWeapon.aFirePower)
                {
                    if (!GameLoop.lNation.bDealCompetitor)
                    {
                        // The weaker side gains pressure unless it is already dealing with the
                        // competitor, while the stronger side always loses some.
                        aLeftCounter += Parameter.COMPETITOR_LOSING_INCREASE;
                    }
                    aRightCounter -= Parameter.COMPETITOR_WINNING_DECREASE;
                    if (aRightCounter < 0)
                    {
                        // Counters are kept non-negative.
                        aRightCounter = 0;
                    }
                    else if (rightWarned && aRightCounter < Parameter.COMPETITOR_WARNING  / Mathf.Pow(GameLoop.battlefield.currentWeapon, Parameter.COMPETITOR_FASTER_OVER_TIME))
                    {
                        // The stronger side fell back under the warning threshold, so its warnings
                        // are withdrawn and an "avoided" notice is posted.
                        rightWarned = false;
                        rightLastWarned = false;
                        GameLoop.bPostRightCompetitorAvoided = true;
                    }
                }
                else if (GameLoop.factory.aRWeapon.aFirePower < GameLoop.factory.aLWeapon.aFirePower)
                {
                    if (!GameLoop.rNation.bDealCompetitor)
                    {
                        aRightCounter += Parameter.COMPETITOR_LOSING_INCREASE;
                    }
                    aLeftCounter -= Parameter.COMPETITOR_WINNING_DECREASE;
                    if (aLeftCounter < 0)
                    {
                        aLeftCounter = 0;
                    }
                    else if (leftWarned && aLeftCounter < Parameter.COMPETITOR_WARNING  / Mathf.Pow(GameLoop.battlefield.currentWeapon, Parameter.COMPETITOR_FASTER_OVER_TIME))
                    {
                        leftWarned = false;
                        leftLastWarned = false;
                        GameLoop.bPostLeftCompetitorAvoided = true;
                    }
                }
                // if one of the countries is losing territory, its counter increases
                else if (GameLoop.border.calculatePercentageTerritoryLost(false) > 0f)
                {
                    aLeftCounter += Parameter.COMPETITOR_LOSING_INCREASE;
                }
                else if (GameLoop.border.calculatePercentageTerritoryLost(true) > 0f)
                {
                    aRightCounter += Parameter.COMPETITOR_LOSING_INCREASE;
                }
            }
        }
        // Because of the else-if, at most one first warning is posted per call, the left side
        // taking priority. For example, if the warning constant were 1000 and currentWeapon raised
        // to the exponent gave 2, the threshold would be 500.
        if (aLeftCounter >= Parameter.COMPETITOR_WARNING / Mathf.Pow(GameLoop.battlefield.currentWeapon, Parameter.COMPETITOR_FASTER_OVER_TIME) && !leftWarned)
        {
            GameLoop.bPostLeftCompetitorWarning = true;
            leftWarned = true;
        }
        else if (aRightCounter >= Parameter.COMPETITOR_WARNING / Mathf.Pow(GameLoop.battlefield.currentWeapon, Parameter.COMPETITOR_FASTER_OVER_TIME) && !rightWarned)
        {
            GameLoop.bPostRightCompetitorWarning = true;
            rightWarned = true;
        }
        //check for deal depending on weapon interest
        if (aLeftCounter >= Nation.calculatePercentageWI(GameLoop.lNation.aWeaponInterest, GameLoop.factory.aLWeapon.aFirePower) * Parameter.COMPETITOR_WI_INCREASE_THRESHOLD / Mathf.Pow(GameLoop.battlefield.currentWeapon, Parameter.COMPETITOR_FASTER_OVER_TIME) + Parameter.COMPETITOR_MIN_THRESHOLD / Mathf.Pow(GameLoop.battlefield.currentWeapon, Parameter.COMPETITOR_FASTER_OVER_TIME) && GameLoop.factory.aLWeapon.aFirePower <= GameLoop.factory.aRWeapon.aFirePower)
        {
            // The last warning is posted the first time the threshold is reached; further calls
            // above it only repeat the random draw.
            if (!leftLastWarned)
            {
                GameLoop.bPostLeftCompetitorLastWarning = true;
                leftLastWarned = true;
            }

            // The int Random.Range returns 1000 to 2999, so the deal is drawn afresh each call. It
            // never happens while the counter exceeds the threshold by 1000 or less, and always
            // happens once it exceeds it by 2999 or more.
            if (aLeftCounter - Nation.calculatePercentageWI(GameLoop.lNation.aWeaponInterest, GameLoop.factory.aLWeapon.aFirePower) * Parameter.COMPETITOR_WI_INCREASE_THRESHOLD / Mathf.Pow(GameLoop.battlefield.currentWeapon, Parameter.COMPETITOR_FASTER_OVER_TIME) - Parameter.COMPETITOR_MIN_THRESHOLD / Mathf.Pow(GameLoop.battlefield.currentWeapon, Parameter.COMPETITOR_FASTER_OVER_TIME) > Random.Range(1000, 3000))
            {
                GameLoop.lNation.bDealCompetitor = true;
                // On a deal the nation's agent switches to the competitor state, the warning flags
                // and counter reset, and a deal notice is posted.
                GameLoop.lNation.agent.changeState(Parameter.AGENT_COMPETITOR);
                SoundSystem.competitorKicksIn();
                leftWarned = false;
                leftLastWarned = false;
                aLeftCounter = 0;
                GameLoop.bPostLeftCompetitorDeal = true;
            }
        }
        else if (aRightCounter >= Nation.calculatePercentageWI(GameLoop.rNation.aWeaponInterest, GameLoop.factory.aRWeapon.aFirePower) * Parameter.COMPETITOR_WI_INCREASE_THRESHOLD / Mathf.Pow(GameLoop.battlefield.currentWeapon, Parameter.COMPETITOR_FASTER_OVER_TIME) + Parameter.COMPETITOR_MIN_THRESHOLD / Mathf.Pow(GameLoop.battlefield.currentWeapon, Parameter.COMPETITOR_FASTER_OVER_TIME) && GameLoop.factory.aRWeapon.aFirePower <= GameLoop.factory.aLWeapon.aFirePower)
        {
            if (!rightLastWarned)
            {
                GameLoop.bPostRightCompetitorLastWarning = true;
                rightLastWarned = true;
            }

            if (aRightCounter - Nation.calculatePercentageWI(GameLoop.rNation.aWeaponInterest, GameLoop.factory.aRWeapon.aFirePower) * Parameter.COMPETITOR_WI_INCREASE_THRESHOLD / Mathf.Pow(GameLoop.battlefield.currentWeapon, Parameter.COMPETITOR_FASTER_OVER_TIME) - Parameter.COMPETITOR_MIN_THRESHOLD / Mathf.Pow(GameLoop.battlefield.currentWeapon, Parameter.COMPETITOR_FASTER_OVER_TIME) > Random.Range(1000, 3000))
            {
                GameLoop.rNation.bDealCompetitor = true;
                GameLoop.rNation.agent.changeState(Parameter.AGENT_COMPETITOR);
                SoundSystem.competitorKicksIn();
                rightWarned = false;
                rightLastWarned = false;
                aRightCounter = 0;
                GameLoop.bPostRightCompetitorDeal = true;
            }
        }

        // Checked after the deal decision, so a deal signed in this call is serviced immediately.
        if (GameLoop.lNation.bDealCompetitor)
        {
            updateStatus(GameLoop.lNation);
        }
        if (GameLoop.rNation.bDealCompetitor)
        {
            updateStatus(GameLoop.rNation);
        }
    }

	/*
     * Update competitor weapon depending on weapon and nation parameter and calls 
     * dealWeapon
     */
    public void updateStatus(Nation pClientNation)
    {
        // Runs on every step of an active deal: it shows the nation's popup and marks it as a
        // competitor dollar popup before selling.
        pClientNation.aPopUp.pop(false, 0);
        pClientNation.aPopUp.bCompetitorDollar = true; 

        if (pClientNation.bIsR)
        {
            // Used for generating a new weapon
            if (!bRightWeaponSold)
            {
                // The right client's weapon is generated from the left nation's weapon, and vice
                // versa, so the competitor always offers more than the opposing side holds.
                generateWeapon(GameLoop.lNation.aWeapon, true);
                bRightWeaponSold = true;
                // Installing the weapon in the factory slot is what dealWeapon later checks to
                // know the deal is still on.
                GameLoop.factory.aRWeapon = aRightWeapon;
                aRightWeapon.rightWeap.renderer.material = aImage;
                GameLoop.flash(aRightWeapon.rightWeap.renderer);
                GameLoop.factory.updateStatus();
                // Weapon interest is recomputed from the new fire power, and the progress bar is
                // synced to it.
                pClientNation.aWeaponInterest = Nation.calculateWI(aRightWeapon.aFirePower);
                pClientNation.aWeaponInterestProgress.setStatus(pClientNation.aWeaponInterest);
            }
        }
        else
        {
            if (!bLeftWeaponSold)
            {
                generateWeapon(GameLoop.rNation.aWeapon, false);
                bLeftWeaponSold = true;
                GameLoop.factory.aLWeapon = aLeftWeapon;
                aLeftWeapon.leftWeap.renderer.material = aImage;
                GameLoop.flash(aLeftWeapon.leftWeap.renderer);
                GameLoop.factory.updateStatus();
                pClientNation.aWeaponInterest = Nation.calculateWI(aLeftWeapon.aFirePower);
                pClientNation.aWeaponInterestProgress.setStatus(pClientNation.aWeaponInterest);
            }
        }
        dealWeapon(pClientNation);
    }

	/*
     * Simulate selling of weapon from competitor to client nation
     */
    private void dealWeapon(Nation pClientNation)
    {
        if (pClientNation.bIsR)
        {
            // If the factory slot now holds another weapon, the deal ends at once without a sale.
            // The sold flag is cleared so the next deal generates a fresh weapon.
            if (GameLoop.factory.aRWeapon != aRightWeapon)
            {
                aRightCounter = 0;
                pClientNation.bDealCompetitor = false;
                pClientNation.aPopUp.bCompetitorDollar = false;
                bRightWeaponSold = false;
                return;
            }

            aRightSupplyCounter++;
            if (pClientNation.aPopUp.aDollarSign.renderer.enabled)
            {
                // While the dollar sign is visible it drifts 0.5 units along z each step and is
                // hidden and returned to its start after POPUP_DOLLAR_SIGN_DELAY steps.
                pClientNation.aPopUp.aDollarSign.transform.Translate(0f, 0f, 0.5f);
                if (aRightSupplyCounter > Parameter.POPUP_DOLLAR_SIGN_DELAY)
                {
                    pClientNation.aPopUp.setInvisible();
                    pClientNation.aPopUp.aDollarSign.renderer.enabled = false;
                    pClientNation.aPopUp.aDollarSign.transform.position = pClientNation.aPopUp.aDollarSignPos;
                }
            }

            // The delay is re-drawn on every call, so a sale happens at some random step between
            // the minimum and maximum delay.
            if (aRightSupplyCounter >= Random.Range(Parameter.COMPETITOR_SUPPY_DELAY_MIN, Parameter.COMPETITOR_SUPPY_DELAY_MAX))
            {
                // Each sale lowers weapon interest by a random amount; the deal ends once interest
                // reaches zero or below.
                pClientNation.aWeaponInterest -= Random.Range(Parameter.COMPETITOR_WEAPON_INTEREST_DECREASE_MIN, Parameter.COMPETITOR_WEAPON_INTEREST_DECREASE_MAX);
                aRightSupplyCounter = 0;

                // The dollar sign is reset to its start position, turned red and shown again,
                // restarting the drift animation for this sale.
                pClientNation.aPopUp.aDollarSign.renderer.enabled = false;
                pClientNation.aPopUp.aDollarSign.transform.position = pClientNation.aPopUp.aDollarSignPos;
                pClientNation.aPopUp.aDollarSign.renderer.material = pClientNation.aPopUp.aRedDollar;
                pClientNation.aPopUp.aDollarSign.renderer.enabled = true;

                pClientNation.hadWeaponSold(aRightWeapon);
                // Ending the deal resets the pressure counter and sold flag and plays the
                // competitor-done sound; the supply counter was already reset above.
                if (pClientNation.aWeaponInterest <= 0)
                {
                    aRightCounter = 0;
                    pClientNation.bDealCompetitor = false;
                    SoundSystem.competitorIsDone();
                    pClientNation.aPopUp.bCompetitorDollar = false;
                    bRightWeaponSold = false;
                }
            }
        }
        else
        {
            if (GameLoop.factory.aLWeapon != aLeftWeapon)
            {
                aLeftCounter = 0;
                pClientNation.bDealCompetitor = false;
                pClientNation.aPopUp.bCompetitorDollar = false;
                bLeftWeaponSold = false;
                return;
            }

            // Same flow as the right side, except the popup's setInvisible is not called when the
            // dollar sign times out.
            aLeftSupplyCounter++;

            if (pClientNation.aPopUp.aDollarSign.renderer.enabled)
            {
                pClientNation.aPopUp.aDollarSign.transform.Translate(0f, 0f, 0.5f);
                if (aLeftSupplyCounter > Parameter.POPUP_DOLLAR_SIGN_DELAY)
                {
                    pClientNation.aPopUp.aDollarSign.renderer.enabled = false;
                    pClientNation.aPopUp.aDollarSign.transform.position = pClientNation.aPopUp.aDollarSignPos;
                }
            }

            if (aLeftSupplyCounter >= Random.Range(Parameter.COMPETITOR_SUPPY_DELAY_MIN, Parameter.COMPETITOR_SUPPY_DELAY_MAX))
            {
                pClientNation.aWeaponInterest -= Random.Range(Parameter.COMPETITOR_WEAPON_INTEREST_DECREASE_MIN, Parameter.COMPETITOR_WEAPON_INTEREST_DECREASE_MAX);
                aLeftSupplyCounter = 0;

                pClientNation.aPopUp.aDollarSign.renderer.enabled = false;
                pClientNation.aPopUp.aDollarSign.transform.position = pClientNation.aPopUp.aDollarSignPos;
                pClientNation.aPopUp.aDollarSign.renderer.material = pClientNation.aPopUp.aRedDollar;
                pClientNation.aPopUp.aDollarSign.renderer.enabled = true;

                pClientNation.hadWeaponSold(aLeftWeapon);
                if (pClientNation.aWeaponInterest <= 0)
                {
                    aLeftCounter = 0;
                    pClientNation.bDealCompetitor = false;
                    SoundSystem.competitorIsDone();
                    pClientNation.aPopUp.bCompetitorDollar = false;
                    bLeftWeaponSold = false;
                }
            }
        }
    }

	/*
     * Generate gun that is used by a competitor
     */
    private void generateWeapon(Weapon pPlayerWeapon, bool bIsR)
    {
        if (bIsR)
        {
            // With int arguments the maximum is exclusive, so fire power falls between the
            // player's fire power plus one and (int)(fire power × COMPETITOR_FIREPOWER). For
            // example, 10 and a factor of 1.5 give Random.Range(11, 16), a value from 11 to 15.
            aRightWeapon.aFirePower = Random.Range((int)pPlayerWeapon.aFirePower + 1, (1 + (int)(pPlayerWeapon.aFirePower * Parameter.COMPETITOR_FIREPOWER)));
            // Collateral damage and type are copied unchanged; only fire power is raised.
            aRightWeapon.aCollateralDmg = pPlayerWeapon.aCollateralDmg;
            aRightWeapon.aType = pPlayerWeapon.aType;
        }
        else
        {
            aLeftWeapon.aFirePower = Random.Range((int)pPlayerWeapon.aFirePower + 1, (1 + (int)(pPlayerWeapon.aFirePower * Parameter.COMPETITOR_FIREPOWER)));
            aLeftWeapon.aCollateralDmg = pPlayerWeapon.aCollateralDmg;
            aLeftWeapon.aType = pPlayerWeapon.aType;
        }
    }
}
