using UnityEngine;

/*
 * A walker or a car of the city: paces back and forth along its street from where it stands.
 */
public class Person : MonoBehaviour {
	private const float STREET_LENGTH = 20f;
	private const float WALK_SPEED = 0.1f;
	private const float RUN_SPEED = 0.3f;
	private const int FRAME_COUNT = 4;
	
	private float aStartX;
	private float aSpeed;
	private float aDirection;
	private float aStep;
	
	public void init(){
		aStartX = transform.position.x;
		aSpeed = WALK_SPEED;
		aDirection = 1f;
		aStep = 0f;
	}
	
	public void walk(){
		aSpeed = WALK_SPEED;
	}
	
	public void run(){
		aSpeed = RUN_SPEED;
	}
	
	public void UpdateWalkCycle(){
		transform.Translate(aDirection * aSpeed, 0f, 0f);
		if(transform.position.x >= aStartX + STREET_LENGTH){
			aDirection = -1f;
		}else if(transform.position.x <= aStartX){
			aDirection = 1f;
		}
		//the frame steps with the distance covered
		aStep += aSpeed;
		int aFrame = (int)(aStep / WALK_SPEED) % FRAME_COUNT;
		renderer.sharedMaterial.SetTextureOffset("_MainTex", new Vector2((float)aFrame / FRAME_COUNT, 0f));
	}
}
