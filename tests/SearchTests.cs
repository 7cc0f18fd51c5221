/*
 * Exercises the object-search scene: each room lays a grid of tiles carrying ElementoElegido,
 * GeneraPlantilla picks the category to find, and clicks change the static score, hit and miss
 * counters. Tiles() leaves out the tile named 99, a logo piece, and Matches() keeps the tiles
 * whose name equals the chosen category id. Pick clicks and then waits 0.2 seconds so the effects
 * of the click settle before any assertion.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class SearchTests
{
    static GameObject[] Tiles() => Engine.Objects.Where(o => o.GetComponent<ElementoElegido>() && o.name != "99").ToArray();

    static GameObject[] Matches() => Tiles().Where(o => o.name == GeneraPlantilla.id_catDb.ToString()).ToArray();

    static void Pick(GameObject tile)
    {
        Engine.Click(tile);
        Engine.Seconds(0.2f);
    }

    [Theory]
    [InlineData(1, 15)]
    [InlineData(2, 18)]
    [InlineData(3, 24)]
    [InlineData(4, 28)]
    [InlineData(5, 35)]
    public void EachRoomLaysItsGridWithTwoOrThreeTilesToFind(int room, int tiles)
    {
        // The grid holds 15, 18, 24, 28 or 35 tiles for rooms 1 to 5, with two or three matches
        // and a category text that is not empty.
        Load("sJuegoMuseo", () => Level2.sala = room);
        Assert.Equal(tiles, Tiles().Length);
        Assert.InRange(Matches().Length, 2, 3);
        Assert.NotEqual("", GeneraPlantilla.catBuscar);
    }

    [Fact]
    public void HitsScoreTwoAddTheTimeLeftAndTwentyEndTheGame()
    {
        Load("sJuegoMuseo", () => Level2.sala = 1);
        GameObject first = Matches()[0];
        Pick(first);
        // A picked match is destroyed and the score becomes 50.
        Assert.False(first);
        Assert.Equal(50, ElementoElegido.score);
        // The second hit lifts the score into 125 to 130, resets aciertos to 0 and generates room
        // 1 again, as the two SALA A GENERAR lines show.
        Pick(Matches()[0]);
        Assert.InRange(ElementoElegido.score, 125, 130);
        Assert.Equal(0, ElementoElegido.aciertos);
        Assert.Equal(2, Engine.Console.Count(l => l == "SALA A GENERAR : 1"));
        // Nineteen total hits make the next one the twentieth, which ends at fin.
        ElementoElegido.aciertosTotales = 19;
        Pick(Matches()[0]);
        Assert.Equal("fin", Level);
    }

    [Fact]
    public void TooManyMissesTakeTheRoundsHitsBackAndFail()
    {
        Load("sJuegoMuseo", () =>
        {
            Level2.sala = 1;
            ElementoElegido.score = 200;
            ElementoElegido.aciertosTotales = 3;
        });
        GameObject[] misses = Tiles().Where(o => o.name != GeneraPlantilla.id_catDb.ToString()).ToArray();
        Pick(misses[0]);
        Pick(misses[1]);
        // Two misses are counted but leave the score at 200.
        Assert.Equal(2, ElementoElegido.errores);
        Assert.Equal(200, ElementoElegido.score);
        // A third miss drops the score to 50 and total hits to 0, and 1.1 seconds later the game
        // moves to finAlterno.
        Pick(misses[2]);
        Assert.Equal(50, ElementoElegido.score);
        Assert.Equal(0, ElementoElegido.aciertosTotales);
        Engine.Seconds(1.1f);
        Assert.Equal("finAlterno", Level);
    }

    [Fact]
    public void RunningOutOfTimeFails()
    {
        Load("sJuegoMuseo", () => Level2.sala = 1);
        Engine.Seconds(1);
        // The timer reads 23 to 25 after one second; at 30 seconds the scene is still running, and
        // by 32 it has moved to finAlterno.
        Assert.InRange(fondoJuego.tiempoJuego, 23, 25);
        Engine.Seconds(29);
        Assert.Equal("sJuegoMuseo", Level);
        Engine.Seconds(2);
        Assert.Equal("finAlterno", Level);
    }

    [Fact]
    public void ClickingTheLogoPieceAddsAPiece()
    {
        Load("sJuegoMuseo", () => Level2.sala = 1);
        // Clicking the 99 tile raises logo to 1, gives Micro its second material and sets
        // SoundMicro.
        Pick(Find("99"));
        Assert.Equal(1, ElementoElegido.logo);
        Assert.Equal("materials[1]", Find("Micro").renderer.sharedMaterial.name);
        Assert.True(ElementoElegido.SoundMicro);
    }

    [Fact]
    public void TheFailureScreenLeadsToTheMuseumOrANewSearch()
    {
        Load("finAlterno");
        Button("Ir al museo");
        Assert.Equal("Museo", Level);
        Load("finAlterno");
        Button("Buscar objetos");
        Assert.Equal("sJuegoMuseo", Level);
    }

    [Fact]
    public void TheGridHelperAnswersInsideAndOutside()
    {
        Load("sJuegoMuseo");
        var grid = Find("Rejilla").GetComponent<GeneraElementoN>();
        // isOkXY accepts 0 to 59 on both axes and rejects 60 and -1; lookups outside the grid
        // return null, and so does an inside cell with nothing at it.
        Assert.True(grid.isOkXY(0, 0));
        Assert.True(grid.isOkXY(59, 59));
        Assert.False(grid.isOkXY(60, 0));
        Assert.False(grid.isOkXY(0, -1));
        Assert.Null(grid.DameBloque(60, 5));
        Assert.Null(grid.DameElem(-1, 0));
        Assert.Null(grid.DameBloque(3, 4));
    }
}
