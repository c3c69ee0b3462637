using TMPro;
using UnityEngine;
using Xunit;

// The scene and Time are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PruebasJuego
{
    /// <summary>
    /// xUnit makes a new instance per test, so this clears the scene, keys and clock left by the
    /// previous one.
    /// </summary>
    public PruebasJuego() => Motor.Reiniciar();

    // The player as the game's scene has it, with the "TextoMuerto" canvas Movimiento looks for.
    static GameObject Jugador()
    {
        new GameObject("TextoMuerto").AddComponent<Canvas>();
        var jugador = new GameObject("Player");
        jugador.AddComponent<Rigidbody2D>();
        jugador.AddComponent<Animator>();
        jugador.AddComponent<Movimiento>();
        // Runs Movimiento's Start before the test's own frames, setting Time.time to 0.5.
        Motor.Fotograma(0.5f);
        return jugador;
    }

    static GameObject Tocar(GameObject jugador, string tag)
    {
        var otro = new GameObject(tag);
        Motor.Colision(jugador, otro);
        return otro;
    }

    [Fact]
    public void CorreYSaltaUnaVezHastaTocarSuelo()
    {
        var jugador = Jugador();
        var rb = jugador.GetComponent<Rigidbody2D>();
        var animacion = jugador.GetComponent<Animator>();
        Motor.Fotograma(0.5f, KeyCode.RightArrow);
        // Both positions fit 5 units a second: 0.5 s right gives 2.5, then a second left gives 2.5
        // − 5 = −2.5.
        Assert.Equal(2.5f, jugador.transform.position.x);
        Assert.True(animacion.GetBool("corre"));
        Motor.Fotograma(1f, KeyCode.LeftArrow);
        Assert.Equal(-2.5f, jugador.transform.position.x);
        Motor.Fotograma(0.5f, KeyCode.UpArrow);
        Assert.True(animacion.GetBool("salta"));
        Assert.False(animacion.GetBool("corre"));
        float fuerza = 350;
        foreach (var suelo in new[] { "Diamante", "Suelo", "EnemigoBola", "SueloVolador" })
        {
            Tocar(jugador, suelo);
            // A Diamante does not allow a new jump, so the sum stays; each of the three surfaces
            // adds a 350 jump, ending at 1400.
            if (suelo != "Diamante") fuerza += 350;
            // This empty frame releases UpArrow, so the next frame is a new press for
            // Input.GetKeyDown, not a held key.
            Motor.Fotograma(0.5f);
            Motor.Fotograma(0.5f, KeyCode.UpArrow);
            Assert.Equal(fuerza, rb.fuerza.y);
        }
    }

    [Fact]
    public void RecogeObjetosYPierdeVidas()
    {
        var jugador = Jugador();
        var mov = jugador.GetComponent<Movimiento>();
        foreach (var tag in new[] { "Enemigo", "Sierra", "Diamante", "Vida", "Magia" })
            Assert.DoesNotContain(Tocar(jugador, tag), Motor.Escena);
        Assert.Equal((1, 5), (mov.getPuntos(), mov.getVidas()));
        var impulso = new GameObject("Impulso");
        impulso.AddComponent<Animator>();
        Motor.Colision(jugador, impulso);
        // No jump was made, so the 1050 comes from the impulse alone, and the toca flag goes on
        // the touched object's Animator, not the player's.
        Assert.Equal(1050f, jugador.GetComponent<Rigidbody2D>().fuerza.y);
        Assert.True(impulso.GetComponent<Animator>().GetBool("toca"));
        Assert.False(jugador.GetComponent<Animator>().GetBool("toca"));
    }

    [Fact]
    public void LaPocionDuraCuatroSegundos()
    {
        var jugador = Jugador();
        var rb = jugador.GetComponent<Rigidbody2D>();
        Assert.DoesNotContain(Tocar(jugador, "PocionVolar"), Motor.Escena);
        Motor.Fotograma(0.5f, KeyCode.UpArrow);
        Assert.Equal((10f, 5f, 3500f), (rb.mass, jugador.transform.localScale.x, rb.fuerza.y));
        // The 0.5 s jump frame and this 3.5 s make four seconds since the touch, so by the next
        // jump the potion has worn off and that jump adds 350 to reach 3850.
        Motor.Fotograma(3.5f);
        Tocar(jugador, "Suelo");
        Motor.Fotograma(0.5f, KeyCode.UpArrow);
        Assert.Equal((1f, 4f, 3850f), (rb.mass, jugador.transform.localScale.x, rb.fuerza.y));
    }

    [Fact]
    public void SinVidasApareceElTextoYSeParaElTiempo()
    {
        var jugador = Jugador();
        var canvas = GameObject.FindGameObjectWithTag("TextoMuerto").GetComponent<Canvas>();
        for (int i = 0; i < 5; i++) Tocar(jugador, "Enemigo");
        // Five hits are not yet fatal; the sixth shows the TextoMuerto canvas and sets
        // Time.timeScale to 0, which makes every later deltaTime 0 too.
        Motor.Fotograma(0.5f);
        Assert.False(canvas.enabled);
        Tocar(jugador, "Sierra");
        Motor.Fotograma(0.5f);
        Assert.True(canvas.enabled);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void ElMarcadorMuestraPuntosYVidas()
    {
        var jugador = Jugador();
        var texto = jugador.AddComponent<TextMeshProUGUI>();
        jugador.AddComponent<TextoPuntos>();
        Tocar(jugador, "Diamante");
        Tocar(jugador, "Enemigo");
        // TextoPuntos was added after the first frame, so this is the first frame it runs in.
        Motor.Fotograma(0.5f);
        Assert.Equal("PUNTOS: 1  VIDAS: 5", texto.text);
    }

    [Fact]
    public void LosObjetosSeMuevenYCaducanSegunSuTag()
    {
        GameObject Movil(string tag)
        {
            var movil = new GameObject(tag);
            movil.AddComponent<Rigidbody2D>();
            movil.AddComponent<Enemigo>().velEnem = 2;
            return movil;
        }
        var (arbol, sueloVolador, sierra) = (Movil("Enemigo"), Movil("SueloVolador"), Movil("Sierra"));
        var (bola, pocion) = (Movil("EnemigoBola"), Movil("PocionVolar"));
        Motor.Fotograma(0.5f);
        // At velEnem 2 over 0.5 s a tree moves 1 unit left and a SueloVolador 1 unit right.
        Assert.Equal((-1f, 1f), (arbol.transform.position.x, sueloVolador.transform.position.x));
        foreach (var empujado in new[] { bola, pocion })
        {
            var fuerza = empujado.GetComponent<Rigidbody2D>().fuerza;
            Assert.InRange(fuerza.x, -500f, -300f);
            Assert.Equal(100f, fuerza.y);
        }
        Motor.Fotograma(2f);
        // Time.time is 2.5 here and 3.5 at the next check, so a Sierra outlasts the first and not
        // the second.
        Assert.Contains(sierra, Motor.Escena);
        Motor.Fotograma(1f);
        Assert.DoesNotContain(sierra, Motor.Escena);
        Motor.Fotograma(6f);
        Assert.Contains(arbol, Motor.Escena);
        Motor.Fotograma(1f);
        // At 10.5 s only the ball is left; the tree, SueloVolador and potion are gone.
        Assert.Equal(bola, Assert.Single(Motor.Escena));
    }

    [Fact]
    public void ElGeneradorSacaArbolesYBolasCadaSegundo()
    {
        var generador = new GameObject().AddComponent<GeneradorEn>();
        generador.transform.position = new Vector3(10, 2);
        generador.enemigo = new GameObject("Enemigo", prefab: true);
        // Prefabs stay out of the scene, so Assert.Single counts the generator alone until a copy
        // is instantiated.
        generador.enemigoBola = new GameObject("EnemigoBola", prefab: true);
        (generador.aleatorio, generador.aleatorioBola) = (2000, -1);
        Motor.Fotograma(1f);
        Motor.Fotograma(1f);
        Assert.Single(Motor.Escena);
        Motor.Fotograma(0.5f);
        Motor.Fotograma(0.5f);
        var arbol = Assert.Single(Motor.Escena, g => g.tag == "Enemigo");
        Assert.Equal(new Vector3(10, 2), arbol.transform.position);
        (generador.aleatorio, generador.aleatorioBola) = (0, 2000);
        Motor.Fotograma(1f);
        Assert.Single(Motor.Escena, g => g.tag == "EnemigoBola");
    }

    [Fact]
    public void ElCaracolEncogeMuereYCreceConBolas()
    {
        var caracol = new GameObject();
        var animacion = caracol.AddComponent<Animator>();
        caracol.AddComponent<Caracol>();
        var bola = new GameObject("EnemigoBola");
        Motor.Fotograma(1f);
        Motor.Colision(caracol, bola);
        Motor.Fotograma(1.5f);
        Assert.Equal(2.95f, caracol.transform.localScale.x, 3);
        Motor.Colision(caracol, bola);
        Assert.DoesNotContain(bola, Motor.Escena);
        // 26 frames of 1.5 s, 39 s in all, take the scale from 2.95 to 1.95 and set Muerto; a
        // fresh ball then clears it.
        for (int i = 0; i < 26; i++) Motor.Fotograma(1.5f);
        Assert.Equal(1.95f, caracol.transform.localScale.x, 3);
        Assert.True(animacion.GetBool("Muerto"));
        Motor.Colision(caracol, new GameObject("EnemigoBola"));
        Motor.Fotograma(0.5f);
        Assert.False(animacion.GetBool("Muerto"));
    }

    [Fact]
    public void LaNubeDerivaALaIzquierda()
    {
        var nube = new GameObject();
        nube.AddComponent<Nube>();
        Motor.Fotograma(2f);
        // Two seconds of drift to −0.6 means 0.3 units a second leftwards.
        Assert.Equal(-0.6f, nube.transform.position.x, 4);
    }

    [Fact]
    public void ElSueloDesplazaSuTextura()
    {
        var suelo = new GameObject("Suelo");
        var render = suelo.AddComponent<Renderer>();
        suelo.AddComponent<movi_Suelo>().velScroll = 0.5f;
        Motor.Fotograma(1f);
        Motor.Fotograma(2f);
        // Three seconds of frames at velScroll 0.5 give an offset of 1.5 along x.
        Assert.Equal(new Vector2(1.5f, 0), render.material.GetTextureOffset("_MainTex"));
    }
}
