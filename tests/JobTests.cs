using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's stand-in is shared static state: one test at a time, each from clean PlayerPrefs.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    /// <summary>
    /// DeleteAll only replaces the in-memory dictionary, so a PlayerPrefs.txt left by an earlier
    /// run stays on disk but is not reread.
    /// </summary>
    public JobTests() { PlayerPrefs.DeleteAll(); }

    /// <summary>
    /// The culture is set first because Application.systemLanguage reads it on every call; for
    /// example, "pt-BR" gives "pt", which maps to Portuguese.
    /// </summary>
    static T Inicia<T>(string cultura) where T : MonoBehaviour, new()
    {
        CultureInfo.CurrentUICulture = new CultureInfo(cultura);
        var script = Scene.Load<T>();
        script.SendMessage("Start");
        return script;
    }

    /// <summary>
    /// The six level images are in the order the host prints them, so the tests compare whole
    /// arrays position by position.
    /// </summary>
    static Sprite[] Imagenes(IdiomaNivel1 n) =>
        new[] { n.m_Image.sprite, n.m_Image2.sprite, n.m_ImageCompra.sprite, n.TextoEnergia.sprite, n.TextGratisRevivir.sprite, n.BtnRevivir.sprite };

    // Instructions screen and level art by language

    [Theory]
    [InlineData("es-ES", "PRESIONE \nPARA \nVOLTEAR", "MANTENER \nPRESIONADO \nY SOLTAR")]
    [InlineData("pt-BR", "PRESSIONE \nPARA \nVIRAR", "SEGURE \nE \nSOLTE")]
    public void Instrucciones_en_espanol_y_portugues_con_el_sprite_espanol(string cultura, string izquierda, string derecha)
    {
        var pantalla = Inicia<IdiomaInstrucion>(cultura);
        Assert.Equal(izquierda, pantalla.instruccionIzquierda.text);
        Assert.Equal(derecha, pantalla.instruccionDerecha.text);
        // Same checks the reference: Portuguese also gets the very sprite object that Scene.Load
        // put in spanish1.
        Assert.Same(pantalla.spanish1, pantalla.Presionar.sprite);
        Assert.Same(pantalla.spanish1, pantalla.MantenerPresionado.sprite);
    }

    [Fact]
    public void Otro_idioma_deja_lo_que_puso_la_escena()
    {
        var pantalla = Inicia<IdiomaInstrucion>("fr-FR");
        // Null here means untouched, because Scene.Load leaves texts and sprites unset and "fr"
        // maps to SystemLanguage.Unknown.
        Assert.Null(pantalla.instruccionIzquierda.text);
        Assert.Null(pantalla.Presionar.sprite);
        Assert.All(Imagenes(Inicia<IdiomaNivel1>("fr-FR")), Assert.Null);
    }

    [Fact]
    public void Nivel_en_espanol()
    {
        var n = Inicia<IdiomaNivel1>("es-ES");
        Assert.Equal(new[] { n.espanish, n.espanish, n.CompraSpanish, n.TextSpanish, n.TextGratisEspanish, n.BtnRevivirSpanish }, Imagenes(n));
    }

    [Theory]
    [InlineData("ja-JP")]
    [InlineData("de-DE")]
    public void Japones_y_aleman_cambian_solo_cuatro_imagenes(string cultura)
    {
        var n = Inicia<IdiomaNivel1>(cultura);
        // The last two slots stay null, because Japanese and German give sprites only to the first
        // four images.
        Assert.Equal(new[] { n.english, n.english, n.CompraEnglish, n.TextEnglish, null, null }, Imagenes(n));
    }

    // HUD

    [Fact]
    public void Informacion_muestra_energia_y_corazones()
    {
        PlayerPrefs.SetInt("energia", 7);
        PlayerPrefs.SetInt("corazon", 3);
        var hud = Scene.Load<Informacion>();
        // Hidden before Start, so the later check shows that the script turned it back on.
        hud.Energiaa.SetActive(false);
        hud.SendMessage("Start");
        // The -1 default tells an absent key from a stored 0, so this checks that Start writes
        // infinito = 0 when the key was missing.
        Assert.Equal(0, PlayerPrefs.GetInt("infinito", -1));
        hud.SendMessage("Update");
        Assert.Equal("7", hud.Energia.text);
        Assert.Equal("3", hud.Corazones.text);
        Assert.True(hud.Energiaa.activeSelf);
        Assert.False(hud.IconoInfinito.activeSelf);
    }

    [Theory]
    [InlineData(1, true)]
    [InlineData(2, false)]
    public void Infinito_1_muestra_el_icono_y_otro_valor_no_cambia_nada(int infinito, bool icono)
    {
        // A stored value means Start has nothing to default, and the energy object stays hidden in
        // both cases, unlike the previous test.
        PlayerPrefs.SetInt("infinito", infinito);
        var hud = Scene.Load<Informacion>();
        hud.Energiaa.SetActive(false);
        hud.IconoInfinito.SetActive(false);
        hud.SendMessage("Start");
        hud.SendMessage("Update");
        Assert.Equal(icono, hud.IconoInfinito.activeSelf);
        Assert.False(hud.Energiaa.activeSelf);
    }

    // Level complete

    static LevelCompleteActivado Meta(int win, int epica)
    {
        // A win of 0 marks a first completion; the nivel1 key matches meta.nivel from Escena, and
        // 1 there selects the epic win.
        PlayerPrefs.SetInt("win", win);
        PlayerPrefs.SetInt("nivel1", epica);
        var meta = Escena.Nivel1();
        meta.SendMessage("Start");
        return meta;
    }

    static GameObject Toca(LevelCompleteActivado meta, string tag)
    {
        // The tag lives on the GameObject, which the collider's tag property reads through.
        var objeto = new GameObject { tag = tag };
        meta.SendMessage("OnTriggerEnter2D", new Collider2D { gameObject = objeto });
        return objeto;
    }

    [Fact]
    public void Primera_vez_premia_y_muestra_regalo_vida_y_menu()
    {
        var meta = Meta(0, 0);
        var jugador = Toca(meta, "Player");
        Assert.True(meta.LevelComplete.activeSelf);
        Assert.True(meta.TextoLevelComplete.activeSelf);
        Assert.False(meta.TextoEpicWin.activeSelf);
        Assert.Equal(Color.white, meta.spriteRayo.color);
        Assert.Equal(0, PlayerPrefs.GetInt("epica1"));
        Assert.Equal(100f, meta.scoreManager.scoreCount);
        Assert.False(meta.CameraFollow.activarseButton);
        Assert.False(jugador.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("win"));
        // A first win stores ten hearts and sets btnTutorial, while a repeat stores none.
        Assert.Equal(10, PlayerPrefs.GetInt("corazon"));
        Assert.Equal(1, PlayerPrefs.GetInt("btnTutorial"));
        // The steps put Regalo at 1.2 s after the touch and not at 1.1, Vida at 1.6 s, and MenuUI
        // at 3.3 s, when Regalo and Vida hide again. Rounding in Time makes sums such as 1.1 + 0.1
        // land exactly on 1.2.
        Time.Frame(1.1f);
        Assert.False(meta.Regalo.activeSelf);
        Time.Frame(0.1f);
        Assert.True(meta.Regalo.activeSelf);
        Time.Frame(0.3f);
        Assert.False(meta.Vida.activeSelf);
        Time.Frame(0.1f);
        Assert.True(meta.Vida.activeSelf);
        Time.Frame(1.6f);
        Assert.False(meta.MenuUI.activeSelf);
        Time.Frame(0.1f);
        Assert.True(meta.MenuUI.activeSelf);
        Assert.False(meta.Vida.activeSelf);
        Assert.False(meta.Regalo.activeSelf);
    }

    [Fact]
    public void Repetir_el_nivel_muestra_el_menu_a_los_2_3_s_sin_premios()
    {
        var meta = Meta(1, 0);
        var jugador = Toca(meta, "Player");
        Assert.True(meta.LevelComplete.activeSelf);
        Assert.True(jugador.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("corazon"));
        // On a repeat completion the menu comes 2.3 s after the touch instead of 3.3 s, and the
        // gift never shows.
        Time.Frame(2.2f);
        Assert.False(meta.MenuUI.activeSelf);
        Time.Frame(0.1f);
        Assert.True(meta.MenuUI.activeSelf);
        Assert.False(meta.Regalo.activeSelf);
    }

    [Fact]
    public void Epic_win_con_rayo_rojo()
    {
        var meta = Meta(1, 1);
        Toca(meta, "Player");
        Assert.True(meta.TextoEpicWin.activeSelf);
        Assert.False(meta.TextoLevelComplete.activeSelf);
        Assert.Equal(Color.red, meta.spriteRayo.color);
        Assert.Equal(1, PlayerPrefs.GetInt("epica1"));
    }

    [Fact]
    public void Solo_cuenta_el_jugador()
    {
        var meta = Meta(0, 0);
        var roca = Toca(meta, "Untagged");
        // Four seconds is past every timed step of a win, so nothing changing here shows that a
        // non-player touch started nothing.
        Time.Frame(4f);
        Assert.False(meta.LevelComplete.activeSelf);
        Assert.True(roca.activeSelf);
        Assert.Equal(0f, meta.scoreManager.scoreCount);
        Assert.Equal(0, PlayerPrefs.GetInt("win"));
    }

    // Death screen

    [Fact]
    public void Muerte_guarda_y_muestra_el_nuevo_record()
    {
        PlayerPrefs.SetInt("score", 150);
        PlayerPrefs.SetInt("highscore", 100);
        var muerte = Inicia<ScoreDeath>("es-ES");
        Assert.Equal("Score: 150", muerte.score.text);
        Assert.Equal("High Score: 150", muerte.high.text);
        // A higher score replaces the stored highscore, and both texts show the new value.
        Assert.Equal(150, PlayerPrefs.GetInt("highscore"));
    }

    [Fact]
    public void Un_empate_no_se_guarda()
    {
        // The file is deleted and then checked to still be absent, which shows that a tie led to
        // no Save. The emptied in-memory values mean the file would not be reread anyway.
        File.Delete("PlayerPrefs.txt");
        PlayerPrefs.SetInt("score", 100);
        PlayerPrefs.SetInt("highscore", 100);
        Inicia<ScoreDeath>("es-ES");
        Assert.False(File.Exists("PlayerPrefs.txt"));
    }
}
