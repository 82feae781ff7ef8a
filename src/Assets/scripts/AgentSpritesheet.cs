using UnityEngine;

public class AgentSpritesheet : MonoBehaviour {
	
	public int[] animationSize;
	public int[] animationStart;
	public float[] animationSpeed;
	
	public int currentAnimation;
	public int numberOfAnimations;
	
	public int index;
	
	// The number of columns in the texture atlas.
	public int columns = 1;
	
	// The number of rows in the texture atlas.
	public int rows = 1;
	
	// How often the animation is going to change, in animation frames per second.
	public float framesPerSecond = 1;
	
	public bool isDone = true;
	
	
	// Use this for initialization
	void Start () {
		Vector2 texTiling = new Vector2 (1f / columns, 1f / rows);
		renderer.sharedMaterial.SetTextureScale("_MainTex", texTiling);
	}
	
	public void resetAnimation() {
		index = animationStart[currentAnimation];
		isDone = false;
	}
	
	public void updateTiling(){
		// Reaching the last frame (start + size - 1) only sets isDone. That frame is still drawn
		// and index still advances, so the caller decides when to reset.
		if (index == animationSize[currentAnimation] + animationStart[currentAnimation] - 1) {
			isDone = true;
		} else if (index < animationStart[currentAnimation]) {
			index = animationStart[currentAnimation];
		} else if (index > animationStart[currentAnimation] + animationSize[currentAnimation]) {
			index = animationStart[currentAnimation];
		}
		
		// Column is the fractional part of index/columns and row is the integer part, with rows
		// counted from the top. With 4 columns, 2 rows and index 5, the offset is (0.25, 0).
		Vector2 offset = new Vector2((float)index/columns - (index/columns),(rows-1f)/rows - (float)(index/columns)/rows);
		renderer.sharedMaterial.SetTextureOffset("_MainTex", offset);
		index++;
	}
}
