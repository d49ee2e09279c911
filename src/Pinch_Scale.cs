/*
 * Scales this object with a two-finger pinch. On each frame with exactly two touches, it compares
 * the fingers' distance now with last frame's, found by subtracting each touch's deltaPosition.
 */
using UnityEngine;

public class Pinch_Scale : MonoBehaviour {
 
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.touchCount == 2)
        {
            Touch t1 = Input.GetTouch(0);
            Touch t2 = Input.GetTouch(1);

            Vector2 t1Last = t1.position - t1.deltaPosition;
            Vector2 t2Last = t2.position - t2.deltaPosition;
            float oldTouchDistance = (t1Last - t2Last).magnitude;
            float currentTouchDistance = (t1.position - t2.position).magnitude;
            float deltaDistance = oldTouchDistance - currentTouchDistance;
            // Moving apart (100 px to 120 px, delta -20) grows every axis by Time.deltaTime;
            // moving together shrinks it, whatever the distance moved.
            if (deltaDistance < 0)
            {
                gameObject.transform.localScale += Vector3.one * Time.deltaTime;

            }
            if (deltaDistance > 0)
            {
                gameObject.transform.localScale -= Vector3.one * Time.deltaTime;

            }

        }
	}
}
