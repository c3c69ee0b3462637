using UnityEngine;
using TMPro;

public class TextoPuntos : MonoBehaviour
{   
    
    private TextMeshProUGUI texto;

    public Movimiento mov;
    // Start is called before the first frame update
    void Start()
    {
        texto = GetComponent<TextMeshProUGUI>();
        // Needs an object tagged "Player" with Movimiento, or Start fails.
        mov = GameObject.FindGameObjectWithTag("Player").GetComponent<Movimiento>();
    }

    // Update is called once per frame
    void Update()
    {
        // Rebuilt every frame, for example "PUNTOS: 3  VIDAS: 6".
        texto.text = "PUNTOS: "+ mov.getPuntos().ToString() + "  VIDAS: " + mov.getVidas().ToString();
    }
    
}
