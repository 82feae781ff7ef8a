/*
 * Keeps an achievement's locked state in PlayerPrefs under the object's name and dims its sprite
 * while locked; call init first.
 */
using UnityEngine;

public class Achievement : MonoBehaviour
{
	bool bLocked;
	string aName;

	public void init()
	{
		aName = this.gameObject.name;
		// A missing key reads as 0, so the achievement counts as locked.
		bLocked = (PlayerPrefs.GetInt(aName) == 0);
		if (bLocked)
			GetComponent<SpriteRenderer>().color = new Color(GetComponent<SpriteRenderer>().color.r/3,GetComponent<SpriteRenderer>().color.g/3,GetComponent<SpriteRenderer>().color.b/3);
	}

	public void unlock()
	{
		bLocked = false;
		// Times three reverses init's dimming.
		GetComponent<SpriteRenderer>().color = new Color(GetComponent<SpriteRenderer>().color.r*3,GetComponent<SpriteRenderer>().color.g*3,GetComponent<SpriteRenderer>().color.b*3);
		PlayerPrefs.SetInt(aName,1);
	}

	public bool isLocked()
	{
		return bLocked;
	}

	public string getName()
	{
		return aName;
	}

	public void updateStatus()
	{
		renderer.enabled = GameLoop.bAchievements;
	}

}
