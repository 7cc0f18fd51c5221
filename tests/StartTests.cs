/*
 * Covers the opening flow: the Preload progress text and riddle, the Inicio buttons that start,
 * continue or restart a game, and the timed intro shots that lead to the museum.
 * Engine.SetStreamProgress feeds per-scene load progress to Preload, and the iniciojs statics set
 * before a click decide which path Inicio takes.
 */
using UnityEngine;
using Xunit;
using static Game;

public class StartTests
{
    [Fact]
    public void LoadingScreenCountsTellsARiddleThenOpensTheStartScreen()
    {
        Load("Preload", () =>
        {
            Engine.SetStreamProgress("Museo", 0.4f);
            Engine.SetStreamProgress("sJuegoMuseo", 0);
        });
        // The progress shown is the mean of the two scenes: 0.4 and 0 give 20 percent, 1 and 0
        // give 50, and once both reach 1 the level moves to Inicio within two frames.
        Assert.Equal("Cargando: 20%", Text("Porcentaje"));
        // The riddle text begins with ¿ at frame 249 and with ¡ by frame 500.
        Engine.Frames(249);
        Assert.StartsWith("¿", Text("Adivinanza"));
        Engine.Frames(251);
        Assert.StartsWith("¡", Text("Adivinanza"));
        Engine.SetStreamProgress("Museo", 1);
        Engine.Frame();
        Assert.Equal("Cargando: 50%", Text("Porcentaje"));
        Engine.SetStreamProgress("sJuegoMuseo", 1);
        Engine.Frames(2);
        Assert.Equal("Inicio", Level);
    }

    [Fact]
    public void PlayLoadsItsSceneOrWithASavedGameShowsTheChoice()
    {
        Load("Inicio");
        string[] panel = { "pantallaCargarDatos", "btnContinuar", "btnNuevo", "imgHacer" };
        foreach (string name in panel) Find(name).guiTexture.enabled = false;
        // With a saved game, Play shows the panel and stays on Inicio; without one, it loads
        // PantallaInicial.
        iniciojs.cargarPartida = true;
        Click("btnJugar");
        Assert.Equal("Inicio", Level);
        foreach (string name in panel) Assert.True(Find(name).guiTexture.enabled);
        iniciojs.cargarPartida = false;
        Click("btnJugar");
        Assert.Equal("PantallaInicial", Level);
    }

    [Fact]
    public void ContinueOpensTheSavedRoomsAndRestoresTheScore()
    {
        Load("Inicio", () =>
        {
            iniciojs.cargarPartida = true;
            // With two rooms saved, Continue removes doors 1 and 2, keeps door 3, sets the sign to
            // room 3 and carries the score of 350 into the search.
            iniciojs.salasAbiertas = 2;
            iniciojs.juegoPuntajeUsuario = 350;
        });
        Click("btnContinuar");
        Assert.Equal("TomaUNO", Level);
        Key("space");
        Assert.Equal("Museo", Level);
        Assert.False(Find("puerta1"));
        Assert.False(Find("puerta2"));
        Assert.True(Find("puerta3"));
        Assert.Equal(3, SalaActivarFin.sLetreroSala);
        Touch("Astrid", "sala3");
        Button("btnTexture");
        Assert.Equal("sJuegoMuseo", Level);
        Assert.Equal(350, ElementoElegido.score);
    }

    [Fact]
    public void NewGameStartsFromRoomOne()
    {
        Load("Inicio", () =>
        {
            iniciojs.cargarPartida = true;
            // New ignores the saved rooms and starts again with door 1, room one's syllables and
            // sign 1.
            iniciojs.salasAbiertas = 2;
        });
        Click("btnNuevo");
        Assert.Equal("TomaUNO", Level);
        Key("space");
        Engine.Seconds(1.1f);
        Assert.True(Find("puerta1"));
        Assert.True(Find("Pa"));
        Assert.Equal(1, SalaActivarFin.sLetreroSala);
    }

    [Fact]
    public void IntroWaitsThenInstructionsThenEachShotAndCanBeSkipped()
    {
        Load("PantallaInicial");
        // The intro lasts four seconds, since it is still showing at 3.9 and gone by 4.1.
        Engine.Seconds(3.9f);
        Assert.Equal("PantallaInicial", Level);
        Engine.Seconds(0.2f);
        Assert.Equal("instrucciones", Level);
        Assert.Equal("Controles ", Text("LetreroControles"));
        Button("btnTexture");
        Assert.Equal("TomaUNO", Level);
        foreach (string next in new[] { "TomaDOS", "TomaTRES", "TomaCUATRO" })
        {
            // Each shot lasts about three seconds, and Saltar intro jumps straight to Museo.
            Engine.Seconds(3.1f);
            Assert.Equal(next, Level);
        }
        Button("Saltar intro");
        Assert.Equal("Museo", Level);
    }
}
