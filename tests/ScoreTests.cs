/*
 * Checks sign-in, saving and ranking through the Server helper. SignIn loads Inicio with a login
 * callback and gives it four frames; Finish sets the room and score statics and goes to fin, where
 * the game is saved. Later Inicio loads read the saved game back into iniciojs fields, and
 * dbScoreLevel.op records which save operation fin chose.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class ScoreTests
{
    static void SignIn(int uid, string name, bool sameServer = false)
    {
        // The ranking test passes sameServer so that the second player's fin screen also sees the
        // first player's score.
        Load("Inicio", () => Server.Login(uid, name), sameServer);
        Engine.Frames(4);
    }

    static void Finish(int room, int score)
    {
        Level2.sala = room;
        ElementoElegido.score = score;
        // The statics are set before Go so that fin reads them.
        Go("fin");
        Engine.Frame();
    }

    [Fact]
    public void ASignedInPlayerWithoutASavedGameIsWelcomedAndTheChoiceHidden()
    {
        SignIn(7, "Ana");
        Assert.Equal("Bienvenido: Ana", Text("textoUsuario"));
        Assert.Equal("Mejor Puntaje: 0", Text("textoPuntaje"));
        // Without a saved game, cargarPartida stays false and the continue-or-new panel stays
        // disabled.
        Assert.False(iniciojs.cargarPartida);
        foreach (string name in new[] { "pantallaCargarDatos", "btnContinuar", "btnNuevo", "imgHacer" })
            Assert.False(Find(name).guiTexture.enabled);
    }

    [Fact]
    public void APortalPageWithoutAPlayerIdFetchesNothing()
    {
        // Without Server.Login, sUsuario stays empty, nothing follows the colon in the welcome,
        // and btnContinuar keeps its enabled state.
        Load("Inicio");
        Engine.Frames(4);
        Assert.Equal("", iniciojs.sUsuario);
        Assert.Equal("Bienvenido: ", Text("textoUsuario"));
        Assert.True(Find("btnContinuar").guiTexture.enabled);
    }

    [Fact]
    public void TheFinLevelSavesTheGameTheNextSignInFindsItAndABetterScoreRaisesTheBest()
    {
        SignIn(7, "Ana");
        Finish(1, 300);
        Go("Inicio");
        Engine.Frames(4);
        Assert.True(iniciojs.cargarPartida);
        Assert.Equal(300, iniciojs.juegoPuntajeUsuario);
        Assert.Equal(1, iniciojs.salasAbiertas);
        Assert.Equal("Mejor Puntaje: 300", Text("textoPuntaje"));
        // The game id must survive later saves, while a higher score of 450 replaces 300 and the
        // count of open rooms rises to 2.
        int saved = iniciojs.identificadorJuego;
        Finish(2, 450);
        Go("Inicio");
        Engine.Frames(4);
        Assert.Equal(saved, iniciojs.identificadorJuego);
        Assert.Equal(450, iniciojs.juegoPuntajeUsuario);
        Assert.Equal(2, iniciojs.salasAbiertas);
        Assert.Equal("Mejor Puntaje: 450", Text("textoPuntaje"));
        // A lower score of 400 leads fin to choose operation 5.
        Finish(3, 400);
        Assert.Equal(5, dbScoreLevel.op);
    }

    [Theory]
    [InlineData(0, 300, 1)]
    [InlineData(100, 300, 2)]
    [InlineData(500, 300, 3)]
    public void AGameWithoutASavedOneIsAddedWhateverTheBest(int best, int score, int op)
    {
        SignIn(7, "Ana");
        // best is set after sign-in; with no saved game, op is 1 for a best of 0, 2 for a best of
        // 100 and 3 for a best of 500, yet each case still saves 300 with one room open.
        iniciojs.puntajephp = best;
        Finish(1, score);
        Assert.Equal(op, dbScoreLevel.op);
        Go("Inicio");
        Engine.Frames(4);
        Assert.True(iniciojs.cargarPartida);
        Assert.Equal(score, iniciojs.juegoPuntajeUsuario);
        Assert.Equal(1, iniciojs.salasAbiertas);
    }

    [Fact]
    public void TheFinLevelRanksTheBestScores()
    {
        SignIn(8, "Beto");
        Finish(1, 300);
        SignIn(7, "Ana", sameServer: true);
        Finish(1, 500);
        // The ranking is drawn first: the window title, then rank, name and score for each row,
        // highest score first.
        Assert.Equal(new[] { "Window: MEJOR PUNTAJE", "Label: 1", "Label: Ana", "Label: 500", "Label: 2", "Label: Beto", "Label: 300" },
            Engine.Drawn.Take(7));
    }

    [Theory]
    [InlineData("SetId", "7", "7")]
    [InlineData("setUsuario", "Ana", "Ana")]
    public void ThePageIsAskedWhoPlaysAndToldTheResults(string method, string answer, string player)
    {
        // fin asks the page for the player by calling getID with ConectorBD; answering through
        // SetId or setUsuario makes the later calls carry that player.
        Load("fin", () =>
        {
            Level2.sala = 2;
            ElementoElegido.score = 120;
            ElementoElegido.aciertosTotalesDB = 3;
        });
        Assert.Contains("ExternalCall: getID(ConectorBD)", Engine.Console);
        Find("ConectorBD").SendMessage(method, answer);
        // The result calls appear within 2.1 seconds of the answer.
        Engine.Seconds(2.1f);
        Assert.Contains("ExternalCall: SaveInfo(" + player + ", 3)", Engine.Console);
        Assert.Contains("ExternalCall: SceneChanged(" + player + ", 2, 0)", Engine.Console);
        Assert.Contains("ExternalCall: GameEnded(" + player + ", 36, 120, 2, 1)", Engine.Console);
    }
}
