using UnityEngine;
using Xunit;

// The scripts keep their state in statics, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GridAndPauseTests
{
    static T Play<T>(string name) where T : MonoBehaviour
    {
        Engine.Reset();
        Engine.AddLevel("Test", () => new GameObject(name).AddComponent<T>());
        Application.LoadLevel(0);
        Engine.Frame();
        return GameObject.Find(name).GetComponent<T>();
    }

    [Fact]
    public void GridAnswersInsideAndOutsideAndGivesNullOutside()
    {
        var grid = Play<GeneraElementoN>("Rejilla");
        Assert.True(grid.isOkXY(0, 0));
        Assert.True(grid.isOkXY(59, 59));
        Assert.False(grid.isOkXY(60, 0));
        Assert.False(grid.isOkXY(0, -1));
        Assert.Null(grid.DameBloque(60, 5));
        Assert.Null(grid.DameElem(-1, 0));
        Assert.Null(grid.DameBloque(3, 4));
    }

    [Fact]
    public void EscapeStopsTime()
    {
        Play<HideCursorScript>("Juego");
        Engine.PressKey("escape");
        Engine.Frame();
        Assert.Equal(0, Time.timeScale);
    }
}
