/*
 * Drives the end-of-game screen. init hides it and sets default text, and update fills it in once
 * with money, death tolls, a reason line and a building damage state, then stores a high score.
 * display shows or hides the parts and shifts the title 200 units along z, so calls must alternate
 * to keep its position. quitGame reloads the scene.
 */
using UnityEngine;

/*
 * Class that controls the game over text and animation.
 */
public class GameOver : MonoBehaviour
{
    public GameObject aQuit;
    public GameObject aGameOver;
    public GameObject aScore;
    public GameObject aCivilianDeaths;
    public GameObject aMilitaryDeaths;
    public GameObject aGameOverState;
    public GameObject aReason;
    /// <summary>
    /// Guards update so the screen is filled in only on the first call after init.
    /// </summary>
    private bool bVisible;
    private int aWorldEconomy;
    public Material quit;
    public Material quitClicked;
    public Material homeSelected;
    public Material homeUnSelected;
    public Sprite mainMenuSprite;
    public Sprite achievementsSprite;
    public Sprite creditsSprite;


    public void init()
    {
        // Hiding shifts the title back 200 units; update's display(true) moves it forward again.
        display(false);
        bVisible = false;
        aQuit.renderer.material = quit;
        aReason.GetComponent<TextMesh>().text = Parameter.GAMEOVER_INIT;
        aGameOverState.GetComponent<Building>().setStatus(Parameter.BUILDING_NO_DMG);
        aWorldEconomy = 0;
    }

    /* 
     * Update display of all variables based on civilian count and nation state variables
     */
    public void update(int pCivilianDeathToll, int pMillitaryDeathToll)
    {
        if (!bVisible)
        {
            // Average of both nation economies as a percentage of the maximum economy. For
            // example, economies of 30 and 50 with a maximum of 100 give 40.
            aWorldEconomy = (int)((GameLoop.lNation.aEconomy + GameLoop.rNation.aEconomy) / 2f * 100f / Parameter.NATION_ECONOMY_MAX);
            bVisible = true;
            display(true);
            aScore.GetComponent<TextMesh>().text = "$ " + GameLoop.factory.aMoney.ToString() + " M";
            aCivilianDeaths.GetComponent<TextMesh>().text = pCivilianDeathToll.ToString();
            aMilitaryDeaths.GetComponent<TextMesh>().text = pMillitaryDeathToll.ToString();
            // Later assignments overwrite earlier ones: a surrender outranks nothing after it, a
            // nuke flag overrides any surrender or war result, and the right-nuked text wins if
            // both flags are set.
            if (GameLoop.rNation.aGovernment <= 0)
            {
                aReason.GetComponent<TextMesh>().text = "红色国家已投降";
            }
            else if (GameLoop.lNation.aGovernment <= 0)
            {
                aReason.GetComponent<TextMesh>().text = "蓝色国家已投降";
            }
            else if (GameLoop.border.didBlueWinTheWar())
            {
                aReason.GetComponent<TextMesh>().text = "蓝色国家赢得战争胜利";
            }
            else if (GameLoop.border.didRedWinTheWar())
            {
                aReason.GetComponent<TextMesh>().text = "红色国家赢得战争胜利";
            }
            if (GameLoop.bLNuked)
            {
                aReason.GetComponent<TextMesh>().text = "红色国家用核武器攻击了蓝色国家";
            }
            if (GameLoop.bRNuked)
            {
                aReason.GetComponent<TextMesh>().text = "蓝色国家用核武器攻击了红色国家";
            }
            // Nuke flags are cleared once read so they do not carry into the next game.
            GameLoop.bRNuked = GameLoop.bLNuked = false;
            
            // set building on fire
            if (aWorldEconomy >= Parameter.CIVILIAN_LEVEL_1_DEATHS)
            {
                aGameOverState.GetComponent<Building>().setStatus(Parameter.BUILDING_NO_DMG);
            }
            else if (aWorldEconomy >= Parameter.CIVILIAN_LEVEL_2_DEATHS)
            {
                aGameOverState.GetComponent<Building>().setStatus(Parameter.BUILDING_LOW_DMG);
            }
            else if (aWorldEconomy >= Parameter.CIVILIAN_LEVEL_3_DEATHS)
            {
                aGameOverState.GetComponent<Building>().setStatus(Parameter.BUILDING_MEDIUM_DMG);
            }
            else if (aWorldEconomy >= Parameter.CIVILIAN_LEVEL_4_DEATHS)
            {
                aGameOverState.GetComponent<Building>().setStatus(Parameter.BUILDING_HIGH_DMG);
            }

            //check if new highscore in this game
            if (GameLoop.factory.aMoney > PlayerPrefs.GetInt("HighScore"))
            {
                PlayerPrefs.SetInt("HighScore", GameLoop.factory.aMoney);
            }
        }
    }

    // Diplays or undisplays all components
    private void display(bool pVisible)
    {
        if (!pVisible)
        {
            aQuit.renderer.enabled = false;
            aScore.renderer.enabled = false;
            aCivilianDeaths.renderer.enabled = false;
            aMilitaryDeaths.renderer.enabled = false;
            aGameOverState.renderer.enabled = false;
            aReason.renderer.enabled = false;
            // The title is moved along z rather than having its renderer toggled like the other
            // parts.
            aGameOver.transform.Translate(0f, 0f, -200f);
        }
        else
        {
            aQuit.renderer.enabled = true;
            aScore.renderer.enabled = true;
            aCivilianDeaths.renderer.enabled = true;
            aMilitaryDeaths.renderer.enabled = true;
            aGameOverState.renderer.enabled = true;
            aReason.renderer.enabled = true;
            aGameOver.transform.Translate(0f, 0f, 200f);
        }
    }


    public void quitGame()
    {
        // The clicked material is set before Application.LoadLevel reloads the scene named
        // "Scene", which restarts the game.
        aQuit.renderer.material = quitClicked;
        Application.LoadLevel("Scene");
    }
}
