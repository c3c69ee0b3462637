using UnityEngine;

public class GeneradorEn : MonoBehaviour
{
    private float tiempoDisparo;
    public float aleatorio = 1;
    public float aleatorioBola = 0.5f;
    public float f;
    public GameObject enemigo;
    public GameObject enemigoBola;
    void Start()
    {
        tiempoDisparo=Time.time+1;
    }

    // Update is called once per frame
    void Update()
    {
        // A fresh roll from 0 to 1000 every frame, but it only counts on the frame a spawn is due.
        float aleArbol = Random.Range(0f, 1000f);

        if (tiempoDisparo < Time.time)
        {   
            //SI EL NUMERO ALEATORIO ESTA ENTRE LOS DOS PARAMETROS SALDRA UN ARBOL,
            //Y SI ES MENOR AL SEGUNDO SALDRA UNA BOLA
            if ( aleArbol < aleatorio && aleArbol > aleatorioBola)
            {
                Instantiate(enemigo, transform.position, transform.rotation);
            }
            if (aleArbol < aleatorioBola)
            {
                Instantiate(enemigoBola, transform.position, transform.rotation);
            }
            // At most one spawn check per second.
            tiempoDisparo = Time.time + 1;
        }
    }
}
