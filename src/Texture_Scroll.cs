/*
 * Scrolls a renderer's main texture each frame by an offset that grows with elapsed time:
 * scrollSpeed 0.5 at 4 s gives 2.
 */
using UnityEngine;

public class Texture_Scroll : MonoBehaviour {
    public float scrollSpeed = 0.5f;
	public Renderer rend;
 	public bool up;
 	public bool down;
 	public bool left;
 	public bool right;
// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        float offset = Time.time * scrollSpeed;

        if (up)
        {
            Debug.Log("Moving Up");
            rend.material.mainTextureOffset = new Vector2(0f, offset);
        }
        else if (down)
        {
            Debug.Log("Moving Down");
            rend.material.mainTextureOffset = new Vector2(0, -1 * offset);
        }
        // The horizontal check runs after the vertical one and overwrites its offset, so when both
        // are set only the horizontal scroll shows.
        if (left)
        {
            rend.material.mainTextureOffset = new Vector2(offset, 0);
            Debug.Log("Moving Left");
        }
        else if (right)
        {
            rend.material.mainTextureOffset = new Vector2(-1 * offset, 0);
            Debug.Log("Moving Right");
        }

	}
}
