using UnityEngine;

public class Nube : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Drifts left at 0.3 units per second for a parallax effect.
        transform.Translate(-0.3f * Time.deltaTime,0,0);
    }
}
