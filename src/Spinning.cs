using UnityEngine;
using UnityEngine.SceneManagement;

public class Spinning : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Scaling by deltaTime keeps 90 degrees per second at any frame rate.
        gameObject.transform.Rotate(new Vector3(0,0,-90) * Time.deltaTime); //speed = -90 degrees in 1 sec
    }

}
