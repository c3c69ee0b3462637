using UnityEngine;
using UnityEngine.SceneManagement;

public class Movimiento : MonoBehaviour
{
    public int puntos;
    private Rigidbody2D rb;
    private bool volar;
    private bool saltando;
    public Animator animacion, animacionImpulso;

    private float tiempoFuerzHulk;

    private int fuerzaSalto;

    private Canvas canvaMuerto;

    private int vidas = 6;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        animacion = GetComponent<Animator>();
        animacionImpulso = GetComponent<Animator>();
        fuerzaSalto = 350;
        // Needs an object tagged "TextoMuerto" that has a Canvas, or Start fails.
        canvaMuerto = GameObject.FindGameObjectWithTag("TextoMuerto").GetComponent<Canvas>();
        canvaMuerto.enabled = false;

    }

    // Update is called once per frame
    void Update()
    {
        //SI RECIBE LA POCION PARA VOLAR Y HULK SE HACE MAS GRANDE CAMBIARÁ SUS VARIABLES
        if(tiempoFuerzHulk>Time.time){
            rb.mass=10;
            transform.localScale = new Vector3(5,5,5);
            fuerzaSalto=3500;
        }else{ //SINO LAS VARIABLES SE RESTAURARAN
            rb.mass=1;
            transform.localScale = new Vector3(4,4,4);
            fuerzaSalto=350;
        }
        //INPUTS PARA MOVER EL JUGADOR
        if (Input.GetKeyDown(KeyCode.UpArrow)&& !saltando)
        {
            rb.AddForce(new Vector2(0,fuerzaSalto));
            saltando = true;
            animacion.SetBool("salta",true);
        }else{
            animacion.SetBool("salta",false);
        }
        if (Input.GetKey(KeyCode.RightArrow))
        {
            transform.Translate(new Vector3(5,0) * Time.deltaTime);
            animacion.SetBool("corre",true);
        }else if (Input.GetKey(KeyCode.LeftArrow))
        {
            transform.Translate(new Vector3(-5,0) *Time.deltaTime);
            animacion.SetBool("corre",true);
        }
        else
        {
            animacion.SetBool("corre",false);
        }

        //SI NOS QUEDAMOS SIN VIDAS APARECERÁ EL TEXTO DE MUERTO Y SE PARARÁ EL JUEGO
        if (vidas < 1){
            canvaMuerto.enabled = true;
            // Stopping the time scale freezes Time.deltaTime movement and physics, but Update
            // keeps running.
            Time.timeScale = 0;
        }
    }
    public void OnCollisionEnter2D(Collision2D other)
    {
        //SI COLISIONA CON EL SUELO, UNA BOLA O UN SUELO VOLADOR PODEMOS VOLVER A SALTAR
        if (other.gameObject.tag.Equals("Suelo")|| other.gameObject.tag.Equals("EnemigoBola") || other.gameObject.tag.Equals("SueloVolador") ){
            saltando = false;
        }
        //COMPROBAMOS LA COLISION CON OTROS GAMEOBJECTS PARA AÑADIR PUNTOS, VIDAS, DESTRUIR EL GAMEOBJECT, ETC.
        if(other.gameObject.tag.Equals("Enemigo")|| other.gameObject.tag=="Sierra"){
            Destroy(other.gameObject);
            vidas--;
        }
        if(other.gameObject.tag.Equals("Diamante")){
            Destroy(other.gameObject);
            puntos++;
        }
        if(other.gameObject.tag.Equals("PocionVolar")){
            //FUERZA DE HULK
            tiempoFuerzHulk = Time.time + 4;
            Destroy(other.gameObject);
        }
        if(other.gameObject.tag.Equals("Vida")){
            vidas++;
            Destroy(other.gameObject);
        }
        if(other.gameObject.tag.Equals("Magia")){
            Destroy(other.gameObject);
        }
        if(other.gameObject.tag.Equals("Impulso")){
            // The boost uses the current jump force, so during the potion it is 10500 instead of
            // 1050.
            rb.AddForce(new Vector2(0,fuerzaSalto*3));
            animacionImpulso = other.gameObject.GetComponent<Animator>();
            animacionImpulso.SetBool("toca",true);
        }
    }
    /// <summary>
    /// This is the 3D trigger callback; with 2D colliders it is not called.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Sierra"){
            vidas--;
        }
    }
    public int getPuntos(){
        return puntos;
    }
    public int getVidas(){
        return vidas;
    }

    
}
