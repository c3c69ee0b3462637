using UnityEngine;

public class Caracol : MonoBehaviour
{
    float inicio;
    public bool muerto;
    public Animator animacion;

    float x = 3;
    float y = 3;
    float z = 3;
    float valorDecremento = 0.05f;
    float valorAumento = 0.3f;
    // Start is called before the first frame update
    void Start()
    {
        // The first shrink step waits one second after start; later steps repeat every second.
        inicio = Time.time + 1;
        animacion = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (inicio < Time.time)
        {
            // Each step takes 0.05 off every axis, so from 3 the scale drops below 2 after about
            // 21 steps.
            x -= valorDecremento;
            y -= valorDecremento;
            z -= valorDecremento;
            inicio = Time.time + 1;
        }
        // Scale is rewritten every frame from x, y, z, so any outside change to localScale is
        // lost.
        transform.localScale = new Vector3(x, y, z);
        // Below 2 the creature counts as dead; growing back to 2 or more clears the flag and the
        // animation.
        if (transform.localScale.x < 2)
        {
            muerto = true;
            animacion.SetBool("Muerto", muerto);
        }
        else
        {
            muerto = false;
            animacion.SetBool("Muerto", muerto);
        }
    }
    public void OnCollisionEnter2D(Collision2D other)
    {
        //SI COGE LA BOLA DE ENERGIA SE HACE MAS GRANDE
        if (other.gameObject.tag == "EnemigoBola" && x < 3)
        {
            x += valorAumento;
            y += valorAumento;
            z += valorAumento;
            Destroy(other.gameObject);
        }
    }
}
