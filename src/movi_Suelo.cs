using UnityEngine;

public class movi_Suelo : MonoBehaviour
{
    public float velScroll;
    public Renderer rend;
    // Start is called before the first frame update
    void Start()
    {
        rend=GetComponent<Renderer>();
    }

    // Update is called once per frame
    void Update()
    {    
        //EJETUTAMOS UN EFECTO IMAGEN AÑADIÉNDOLE A LA X UNA VELOCIDAD
        float ofset = Time.time * velScroll;
        // Reading renderer.material makes a copy of the material for this renderer.
        rend.material.SetTextureOffset("_MainTex", new Vector2(ofset,0));
    }
}
