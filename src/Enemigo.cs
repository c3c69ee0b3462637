using UnityEngine;

public class Enemigo : MonoBehaviour
{   
    public int velEnem;

    private Rigidbody2D rb;
    private float tiempoVidaObjetos;
    private float tiempoVidaSierra;
    void Start()
    {   
        // Both timers count down in Update from the moment this object starts.
        tiempoVidaObjetos=10;
        tiempoVidaSierra=3;
        //SI ES UNA BOLA DE ENERGIA LE AÑADIREMOS FUERZA
        if(tag=="EnemigoBola" || tag=="PocionVolar" ){
            float impulso=Random.Range(300f,500f);
            rb = GetComponent<Rigidbody2D>();
            rb.AddForce(new Vector2(-1*impulso,100));
        }
    }

    // Update is called once per frame
    void Update()
    {   
        //DEPENDIENDO DEL TAG HARÁ UN MOVIMIENTO O OTRO
        if(tag=="Enemigo"|| tag=="Diamante" || tag=="Magia" || tag == "Vida" || tag=="Sierra"){
            transform.Translate(new Vector3(-1*velEnem*Time.deltaTime,0,0));
        }
        if(tag=="SueloVolador"){
            transform.Translate(new Vector3(velEnem*Time.deltaTime,0,0));
        }

        //TODA AQUELLOS GAMEOBJECTS QUE TENGAN VIDA LA TENDRAN ESTABLECIDA
        tiempoVidaObjetos-=Time.deltaTime;
        // Energy balls are kept past the 10 second lifetime; all other tags are removed then.
        if(tiempoVidaObjetos<0 && tag!="EnemigoBola"){
            Destroy(gameObject);
        }

        //LAS SIERRAS TENDRAN UN TIEMPO DE VIDA PROPIO
        tiempoVidaSierra-=Time.deltaTime;
        // Saws are removed after 3 seconds, before the shared 10 second limit.
        if(tag=="Sierra" && tiempoVidaSierra<0){
            Destroy(gameObject);
        }
    }

}
