using UnityEngine;

/// <summary>
/// Start is empty, so this component does nothing.
/// </summary>
public class Mov_Camera : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

}
