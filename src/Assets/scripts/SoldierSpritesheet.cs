/*
 * Plays frame ranges from a sprite sheet by setting the texture scale and offset on the object's
 * material. updateTiling shows one frame per call, and resetAnimation rewinds to the start of the
 * current animation.
 */
using UnityEngine;

public class SoldierSpritesheet : MonoBehaviour {
	
	public int columns = 1;
	public int rows = 1;
	public float framesPerSecond = 1;
	
	public int[] animationSize;
	public int[] animationStart;
	public float[] animationSpeed;
	public int currentAnimation;
	public bool isDone;
	
	public int index;
	
	void Start () {
		Vector2 textureScale = new Vector2(1.0f / columns, 1.0f / rows);
		
		renderer.sharedMaterial.SetTextureScale ("_MainTex", textureScale);
	}
	
	public void resetAnimation(){
		index = animationStart[currentAnimation];
		isDone = false;
	}
	
	public void updateTiling(){
		// isDone is set on the last frame of the range, and an index outside the range jumps back
		// to its start.
		if(index == animationSize[currentAnimation] + animationStart[currentAnimation] - 1){
			isDone = true;
		}else if(index < animationStart[currentAnimation]){
			index = animationStart[currentAnimation];
		}else if( index > animationStart[currentAnimation] + animationSize[currentAnimation]){
			index = animationStart[currentAnimation];
		}
		
		// The x offset is (index mod columns) / columns, and rows count down from the top. With 4
		// columns and 2 rows, index 5 gives the offset (0.25, 0).
		Vector2 offset = new Vector2((float)index / columns - (index / columns), 
                                     (rows - 1f) / rows - (float)(index / columns) / rows);
        renderer.sharedMaterial.SetTextureOffset("_MainTex", offset);
        index++;
	}
}
