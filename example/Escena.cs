using UnityEngine;

// What a level 1 scene hands LevelCompleteActivado: its settings, and the objects it starts hidden.
static class Escena
{
    public static LevelCompleteActivado Nivel1()
    {
        var meta = Scene.Load<LevelCompleteActivado>();
        meta.nivel = "nivel1";
        meta.EWActivarNivel = "epica1";
        meta.DesactivarNivel = 1;
        foreach (var oculto in new[] { meta.MenuUI, meta.Regalo, meta.Vida, meta.TextoLevelComplete, meta.TextoEpicWin })
            oculto.SetActive(false);
        return meta;
    }
}
