/*
 * Handles touch input each time touchingUpdates is called. When a touch begins, a ray is cast from
 * the current camera and the hit collider goes to the first matching handler: an unlocked Weapon,
 * which becomes the dragged weapon, or else a PopUp, FixedSpritesheet, Research or Interact
 * component. Outside the main menu, a moving touch drags the held weapon. With no weapon held, it
 * is read as a swipe that changes GameLoop's shared view and camera-movement state. An ended or
 * cancelled touch releases the Research or Interact object under the finger, and releases the
 * dragged weapon.
 */
using UnityEngine;

public class TouchMyFeelings : MonoBehaviour
{
	/// <summary>
	/// Holds at most one weapon at a time, since a weapon is only taken while this is null; a
	/// second finger cannot grab another.
	/// </summary>
	private Weapon draggedWeapon;
	/// <summary>
	/// Where the current touch began; swipe distance is measured from here, so a slow swipe adds up
	/// over several frames.
	/// </summary>
	private Vector2 lastTouched;
	/// <summary>
	/// Cleared once a swipe is acted on, so the same touch cannot swipe again until a new touch
	/// begins.
	/// </summary>
	private bool shouldMove = true;

	// Use this for initialization
	void Start ()
	{
		draggedWeapon = null;
	}

	public void touchingUpdates()
	{
		// Ended touches are skipped while GameLoop.bMainMenu is set, so this also lets go of a
		// weapon in that case.
		if(Input.touches.Length == 0)
		{
			if(draggedWeapon!=null)
			{
				draggedWeapon.weaponUntouched();
				draggedWeapon = null;
			}
		}

		foreach(Touch screenTouch in Input.touches)
		{
			if(screenTouch.phase == TouchPhase.Began)
			{
				shouldMove = true;
				lastTouched = screenTouch.position;
				RaycastHit hit = new RaycastHit();
				Ray ray = Camera.current.ScreenPointToRay(screenTouch.position);
				if(Physics.Raycast(ray, out hit, Mathf.Infinity))
				{
					// A locked weapon, or any weapon touched while another is held, falls through
					// to the other component checks.
					if(hit.collider.GetComponent<Weapon>()!=null &&draggedWeapon == null
					   && hit.collider.GetComponent<Weapon>().aStatus != Parameter.WEAPON_LOCKED)
					{
						draggedWeapon = hit.collider.GetComponent<Weapon>();
						draggedWeapon.weaponTouched(screenTouch.position);
					}
					else if (hit.collider.GetComponent<PopUp>()!=null)
					{
						hit.collider.GetComponent<PopUp>().popClicked();
					}
					else if (hit.collider.GetComponent<FixedSpritesheet>()!=null)
					{
						hit.collider.GetComponent<FixedSpritesheet>().wasTouched();
					}
					else if (hit.collider.GetComponent<Research>()!=null)
					{
						hit.collider.GetComponent<Research>().wasTouched();
					}
					else if (hit.collider.GetComponent<Interact>()!=null)
					{
						hit.collider.GetComponent<Interact>().wasTouched();
					}
				}
			}
			else if(!GameLoop.bMainMenu)
			{
				if(screenTouch.phase == TouchPhase.Moved &&!GameLoop.bGameOver && shouldMove)
				{
					if(draggedWeapon!=null)
					{
						draggedWeapon.weaponDragged(screenTouch.position);
					}
					else
					{
						// Picks the axis that moved most. Example: from (100,200) to (140,210), dx
						// is 40 and dy is 10, so it is horizontal; 40 is at least 32, and x grew,
						// so the "to the left" branch runs.
						if(Mathf.Abs(lastTouched.x - screenTouch.position.x) >
						   Mathf.Abs(lastTouched.y - screenTouch.position.y))
						{
							if(GameLoop.aCameraMovement == Parameter.CAMERA_NOT_MOVING && Mathf.Abs(lastTouched.x - screenTouch.position.x) >= 32)
							{
								SoundSystem.swipeScreen ();
								if( lastTouched.x < screenTouch.position.x )
								{
									//to the left
									if(GameLoop.aView == Parameter.MAIN_SCREEN)
									{
										GameLoop.aCameraMovement = Parameter.CAMERA_MOVING_LEFT;
										GameLoop.aView = Parameter.LNATION_SCREEN;
										// Assigned after aView, so it stores the new horizontal
										// view, which the vertical swipes later return to.
										GameLoop.aPrevView = GameLoop.aView;
										shouldMove= false;
									}
									else if(GameLoop.aView == Parameter.RNATION_SCREEN)
									{
										GameLoop.aCameraMovement = Parameter.CAMERA_MOVING_LEFT;
										GameLoop.aView = Parameter.MAIN_SCREEN;
										GameLoop.aPrevView = GameLoop.aView;
										// Leaving the right nation's screen hides its two windows.
										GameLoop.rNation.govWindow.hide();
										GameLoop.rNation.popWindow.hide();
										shouldMove= false;
									}
								}
								else
								{
									//to the right
									if(GameLoop.aView == Parameter.MAIN_SCREEN)
									{
										GameLoop.aCameraMovement = Parameter.CAMERA_MOVING_RIGHT;
										GameLoop.aView = Parameter.RNATION_SCREEN;
										GameLoop.aPrevView = GameLoop.aView;
										shouldMove= false;
									}
									else if(GameLoop.aView == Parameter.LNATION_SCREEN)
									{
										GameLoop.aCameraMovement = Parameter.CAMERA_MOVING_RIGHT;
										GameLoop.aView = Parameter.MAIN_SCREEN;
										GameLoop.aPrevView = GameLoop.aView;
										GameLoop.lNation.govWindow.hide();
										GameLoop.lNation.popWindow.hide();
										shouldMove= false;
									}
								}
							}
							else
							{
								// Skips the tutorial update for a swipe that is too short or made
								// while the camera is still moving.
								continue;
							}
						}
						else
						{
							// If y is unchanged here (dx was 0 too), neither branch runs and only
							// the tutorial updates.
							if(lastTouched.y > screenTouch.position.y)
							{
								//downwards
								if(GameLoop.aCameraMovement == Parameter.CAMERA_NOT_MOVING && Mathf.Abs(lastTouched.y - screenTouch.position.y) >= 32)
								{
									SoundSystem.swipeScreen ();
									GameLoop.aCameraMovement = Parameter.CAMERA_MOVING_UP;
									// A downward swipe from the factory goes back to the stored
									// view; from any other view it opens the news screen.
									if(GameLoop.aView == Parameter.FACTORY_SCREEN)
									{
										GameLoop.aView = GameLoop.aPrevView;
									}
									else
									{
										GameLoop.aView = Parameter.NEWS_SCREEN;
									}
									shouldMove= false;
								}
								else
								{
									continue;
								}
							}
							else if(lastTouched.y < screenTouch.position.y)
							{
								//upwards
								if(GameLoop.aCameraMovement == Parameter.CAMERA_NOT_MOVING && Mathf.Abs(lastTouched.y - screenTouch.position.y) >= 32)
								{
									SoundSystem.swipeScreen ();
									GameLoop.aCameraMovement = Parameter.CAMERA_MOVING_DOWN;
									// The mirror case: an upward swipe from the news screen goes
									// back, and from any other view it opens the factory.
									if(GameLoop.aView == Parameter.NEWS_SCREEN)
									{
										GameLoop.aView = GameLoop.aPrevView;
									}
									else
									{
										GameLoop.aView = Parameter.FACTORY_SCREEN;
									}
									shouldMove= false;
								}
								else
								{
									continue;
								}
							}
						}
					}
					GameLoop.tutorial.updateStatus();
				}
				else if(screenTouch.phase == TouchPhase.Ended||
				   screenTouch.phase == TouchPhase.Canceled)
				{
					RaycastHit hit = new RaycastHit();
					// Casts again at the lift point, so the release goes to whatever is under the
					// finger now, not the object first touched.
					Ray ray = Camera.current.ScreenPointToRay(screenTouch.position);
					if(Physics.Raycast(ray, out hit, Mathf.Infinity))
					{
						if(hit.collider.GetComponent<Research>()!=null)
						{
							hit.collider.GetComponent<Research>().unTouchedResearch();
						}
						else if (hit.collider.GetComponent<Interact>()!=null)
						{
							hit.collider.GetComponent<Interact>().wasUnTouched();
						}
					}
					if(draggedWeapon!=null)
					{
						draggedWeapon.weaponUntouched();
						GameLoop.tutorial.updateStatus();
						draggedWeapon = null;
					}
				}
				else
				{
					// Stationary touches, and moves made after a swipe or during game over, only
					// refresh the tutorial.
					GameLoop.tutorial.updateStatus();
				}
			}
		}

	}
}
