// The host's part only, not the game: plays what Unity does for the five scripts (loads them as
// their scenes would, calls Start, Update and the trigger, runs the clock) and prints what they show.
using System;
using System.Linq;
using UnityEngine;

// Turns activeSelf into the word printed for each object.
string Activo(GameObject objeto) => objeto.activeSelf ? "shown" : "hidden";

var instrucciones = Scene.Load<IdiomaInstrucion>();
instrucciones.SendMessage("Start");
// Replace puts each multi-line instruction onto one printed line; the ?. prints a blank where the
// language leaves a text or sprite unset, as the French test shows.
Console.WriteLine($"Instructions: \"{instrucciones.instruccionIzquierda.text?.Replace("\n", "")}\" \"{instrucciones.instruccionDerecha.text?.Replace("\n", "")}\", pictures {instrucciones.Presionar.sprite?.name} {instrucciones.MantenerPresionado.sprite?.name}");

var nivel = Scene.Load<IdiomaNivel1>();
var hud = Scene.Load<Informacion>();
var meta = Escena.Nivel1();
// Every script gets Start before any gets Update, as on a scene's first frame.
MonoBehaviour[] escena = { nivel, hud, meta };
foreach (var script in escena) script.SendMessage("Start");
foreach (var script in escena) script.SendMessage("Update");
var imagenes = new[] { nivel.m_Image, nivel.m_Image2, nivel.m_ImageCompra, nivel.TextoEnergia, nivel.TextGratisRevivir, nivel.BtnRevivir };
Console.WriteLine("Level 1: " + string.Join(", ", imagenes.Select(imagen => $"{imagen.name}={imagen.sprite?.name}")));
void Hud() => Console.WriteLine($"HUD: energia {hud.Energia.text}, corazon {hud.Corazones.text}, energy {Activo(hud.Energiaa)}, infinite icon {Activo(hud.IconoInfinito)}");
Hud();

var jugador = new GameObject("Player") { tag = "Player" };
var vistos = new[] { meta.LevelComplete, meta.TextoLevelComplete, meta.TextoEpicWin, meta.Regalo, meta.Vida, meta.MenuUI, jugador };
// Each snapshot is one string per watched object plus the spriteRayo colour, so comparing
// snapshots as strings finds what changed.
string[] Estado() => vistos.Select(objeto => $"{objeto.name} {Activo(objeto)}").Append($"spriteRayo {meta.spriteRayo.color}").ToArray();
var antes = Estado();
void Cambios()
{
    var ahora = Estado();
    // Only lines that differ from the previous snapshot print, each stamped with the simulated
    // clock.
    foreach (var cambio in ahora.Except(antes)) Console.WriteLine($"{Time.time,4:0.0} s: {cambio}");
    antes = ahora;
}
Console.WriteLine("A rock touches the goal.");
// This object keeps the default Untagged tag, so it stands for any touch but the player's.
meta.SendMessage("OnTriggerEnter2D", new Collider2D { gameObject = new GameObject("Roca") });
Cambios();
Console.WriteLine("The player touches the goal.");
meta.SendMessage("OnTriggerEnter2D", new Collider2D { gameObject = jugador });
Cambios();
// Forty 0.1 s frames take the clock to 4.0 s, past the 3.3 s at which a first win shows the menu.
for (var frame = 0; frame < 40; frame++)
{
    // Frame resumes the coroutines that are due before this frame's Updates run.
    Time.Frame(0.1f);
    foreach (var script in escena) script.SendMessage("Update");
    Cambios();
}
Console.WriteLine($"scoreCount {meta.scoreManager.scoreCount}, activarseButton {meta.CameraFollow.activarseButton}");
Hud();

var muerte = Scene.Load<ScoreDeath>();
muerte.SendMessage("Start");
Console.WriteLine($"Death screen: {muerte.score.text}, {muerte.high.text}");
// Writes what the scripts stored to PlayerPrefs.txt, which the next run reads on first use.
PlayerPrefs.Save();
