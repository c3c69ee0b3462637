// The engine's part for a console: builds the game's scene on the stand-in engine (stubs/) and
// plays it from standard input, a line a frame of 0.1 s, printing the state after each frame.
using System;
using System.Linq;
using TMPro;
using UnityEngine;

var canvaMuerto = new GameObject("TextoMuerto").AddComponent<Canvas>();
var jugador = new GameObject("Player");
var rb = jugador.AddComponent<Rigidbody2D>();
var animacion = jugador.AddComponent<Animator>();
jugador.AddComponent<Movimiento>();
var marcador = new GameObject();
var texto = marcador.AddComponent<TextMeshProUGUI>();
marcador.AddComponent<TextoPuntos>();
var caracol = new GameObject();
caracol.AddComponent<Animator>();
var scriptCaracol = caracol.AddComponent<Caracol>();
var nube = new GameObject();
nube.AddComponent<Nube>();
var suelo = new GameObject("Suelo");
var render = suelo.AddComponent<Renderer>();
suelo.AddComponent<movi_Suelo>().velScroll = 0.5f;
new GameObject().AddComponent<Mov_Camera>();
var animacionImpulso = new GameObject("Impulso").AddComponent<Animator>();
var generador = new GameObject().AddComponent<GeneradorEn>();
generador.transform.position = new Vector3(10, 0);
generador.enemigo = Prefab("Enemigo");
generador.enemigoBola = Prefab("EnemigoBola");
// As a level designer would set them: a tree or a ball on most spawn checks.
generador.aleatorio = 600;
generador.aleatorioBola = 300;

// The scene loads: every script gets Start before the first typed frame.
Motor.Fotograma(0);
string linea;
while ((linea = Console.ReadLine()) != null)
{
    var palabras = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    var teclas = palabras.Where(p => Enum.IsDefined(typeof(KeyCode), p)).Select(Enum.Parse<KeyCode>).ToArray();
    foreach (var palabra in palabras.Where(p => !Enum.IsDefined(typeof(KeyCode), p)))
        if (palabra != "caracol") Motor.Colision(jugador, palabra == "Impulso" ? animacionImpulso.gameObject : new GameObject(palabra));
        else if (Motor.Escena.FirstOrDefault(g => g.tag == "EnemigoBola") is GameObject bola) Motor.Colision(caracol, bola);
    Motor.Fotograma(0.1f, teclas);
    var banderas = new[] { "corre", "salta" }.Where(animacion.GetBool);
    Console.WriteLine($"t={Time.time:0.0} | {texto.text} | jugador x={jugador.transform.position.x:0.00} " +
        $"escala={jugador.transform.localScale.x} masa={rb.mass} fuerza={rb.fuerza.y} [{string.Join(" ", banderas)}]" +
        $"{(animacionImpulso.GetBool("toca") ? " impulso toca" : "")} | " +
        $"caracol escala={caracol.transform.localScale.x:0.00}{(scriptCaracol.muerto ? " muerto" : "")} | " +
        $"Enemigo={Motor.Escena.Count(g => g.tag == "Enemigo")} EnemigoBola={Motor.Escena.Count(g => g.tag == "EnemigoBola")} | " +
        $"suelo={render.material.GetTextureOffset("_MainTex").x:0.00} | nube x={nube.transform.position.x:0.00}" +
        (canvaMuerto.enabled ? " | MUERTO" : ""));
}

static GameObject Prefab(string tag)
{
    var prefab = new GameObject(tag, prefab: true);
    prefab.AddComponent<Rigidbody2D>();
    prefab.AddComponent<Enemigo>().velEnem = 3;
    return prefab;
}
