/*
 * Drives the museum scenes through the Game helpers: it loads a level, advances simulated seconds
 * or frames, sets input axes and touches objects together, then reads back the current Level,
 * found objects, console lines and drawn GUI text. Each test also sets or reads static fields of
 * the game's scripts, such as room counters, energy and the sign timer. Order inside a test
 * therefore matters: a value set before a Load or a time step is what the following step observes.
 * roomOne holds the room-one syllables, and the other names checked with them are the decoys that
 * spawn alongside.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class MuseumTests
{
    /// <summary>
    /// Room one's seven syllables in order; the test touches the first six before the last, so only
    /// the final touch should open the door.
    /// </summary>
    static readonly string[] roomOne = { "Pa", "le", "on", "to", "lo", "gi", "a" };

    [Fact]
    public void VerticalWalksAstridForwardHorizontalTurnsHerAndTheCameraStaysBehind()
    {
        Load("Museo");
        Transform astrid = Find("Astrid").transform, robot = Find("Robot").transform;
        // Before any input the robot must start between two and three units from Astrid.
        Assert.InRange(Vector3.Distance(robot.position, astrid.position), 2, 3);
        Engine.SetAxis("Vertical", 1);
        // One second at Vertical 1 carries Astrid about three units along z, so z is checked
        // within 2.9 to 3.1.
        Engine.Seconds(1);
        Assert.InRange(astrid.position.z, 2.9f, 3.1f);
        // A camera z below Astrid's means the camera trails behind her.
        Assert.True(Find("Main Camera").transform.position.z < astrid.position.z);
        Engine.SetAxis("Vertical", 0);
        Engine.SetAxis("Horizontal", 1);
        // Thirty frames at Horizontal 1 must turn her to a yaw of 90 degrees, within a tenth of a
        // degree.
        Engine.Frames(30);
        Assert.InRange(astrid.eulerAngles.y, 89.9f, 90.1f);
        // The follow target is cleared and one frame is run, so followAstrid must cope with a null
        // other without writing any console line that names it.
        robot.GetComponent<followAstrid>().other = null;
        Engine.Frame();
        Assert.DoesNotContain(Engine.Console, line => line.Contains("followAstrid"));
    }

    [Fact]
    public void RoomOnesSyllablesLightUpAndTheLastOneOpensTheDoor()
    {
        Load("Museo");
        // The signs spawn only after a wait, and by 1.1 seconds all seven syllables and four
        // decoys must exist.
        Engine.Seconds(1.1f);
        foreach (string sign in roomOne.Concat(new[] { "Pal", "eon", "tol", "gia" })) Assert.True(Find(sign));
        foreach (string syllable in roomOne.Take(6)) Touch("Astrid", syllable);
        // Each touched syllable sets its own static INDICE to 1, while the untouched seventh stays
        // at 0.
        Assert.Equal(new[] { 1, 1, 1, 1, 1, 1, 0 }, new[] { SyllableText_0.INDICE, SyllableText_1.INDICE, SyllableText_2.INDICE,
            SyllableText_3.INDICE, SyllableText_4.INDICE, SyllableText_5.INDICE, SyllableText_6.INDICE });
        Touch("Astrid", "a");
        // The level change is read only after one more frame.
        Engine.Frame();
        Assert.Equal("PuertaUNO", Level);
    }

    [Theory]
    [InlineData(1, "Pa le on to lo gi a", "Pal eon tol gia")]
    [InlineData(2, "Na ve ga cion", "Nav veg ci on")]
    [InlineData(3, "As tro no mi a", "ast ro mia")]
    [InlineData(4, "He me ro te ca", "hem mer tec ot")]
    [InlineData(5, "Car to gra fi a", "gr afi")]
    public void EachRoomSpawnsTheSyllablesAndDecoysItsSignChecks(int room, string syllables, string decoys)
    {
        // The room number and sl2 are set in the Load callback, with sl2 true for every room after
        // the first.
        Load("Museo", () =>
        {
            SalaActivarFin.sLetreroSala = room;
            SalaActivarFin.sl2 = room > 1;
        });
        // Names are captured before the wait, so only objects spawned during it are compared.
        string[] before = Engine.Objects.Select(o => o.name).ToArray();
        Engine.Seconds(1.1f);
        string[] spawned = Engine.Objects.Select(o => o.name).Except(before).ToArray();
        // Both lists are sorted, so spawn order is ignored but extra or missing names fail; for
        // room 5 the expected set is five syllables plus gr and afi, seven names.
        Assert.Equal((syllables + " " + decoys).Split(' ').OrderBy(s => s), spawned.OrderBy(s => s));
    }

    [Theory]
    [InlineData("PuertaUNO", "PuertaUNOB")]
    [InlineData("PuertaDos", "PuertaDOSB")]
    [InlineData("PuertaTres", "PuertaTRESB")]
    [InlineData("PuertaUNOB", "Museo")]
    [InlineData("PuertaDOSB", "Museo")]
    [InlineData("PuertaTRESB", "Museo")]
    [InlineData("PuertaCuatro", "Museo")]
    [InlineData("PuertaCinco", "Museo")]
    public void EachDoorLeadsOnAfterThreeSeconds(string door, string next)
    {
        Load(door);
        // Staying on the door at 2.9 seconds and leaving by 3.1 pins the switch to that window.
        Engine.Seconds(2.9f);
        Assert.Equal(door, Level);
        Engine.Seconds(0.2f);
        Assert.Equal(next, Level);
    }

    [Fact]
    public void BackFromRoomOnesDoorItCanBeEntered()
    {
        // Setting a1 before the return door loads marks room one as open once the museum is
        // reached.
        Load("PuertaUNOB", () => LetreroSala.a1 = true);
        Engine.Seconds(3.1f);
        // An extra frame lets Museo draw its GUI before the labels are checked.
        Engine.Frame();
        Assert.Equal("Museo", Level);
        // The expected label ends with a space, so the match depends on it.
        Assert.Contains("Label: Ya puedes entrar a la Sala Uno ", Engine.Drawn);
        // Once room one is open, its door, the stair grate and the box are gone.
        Assert.False(Find("puerta1"));
        Assert.False(Find("rejaEscalera"));
        Assert.False(Find("caja"));
    }

    [Fact]
    public void WalkingIntoTheTrollClearsTheSyllablesAndDrainsEnergyToTheEnd()
    {
        Load("Museo");
        // 2.2 seconds is long enough for the syllables to spawn.
        Engine.Seconds(2.2f);
        Assert.True(Find("Pa"));
        Engine.SetAxis("Vertical", 1);
        // Walking forward for 3.3 seconds makes Astrid reach the troll, which removes the
        // syllables and leaves FUEL at 4.
        Engine.Seconds(3.3f);
        Assert.False(Find("Pa"));
        Assert.Equal(4, AstridEnergia.FUEL);
        // With FUEL at 1 and the sign timer at 2, the next energy cost empties it, and within
        // three frames the game moves to finMuseo.
        AstridEnergia.FUEL = 1;
        LetreroSala.tiempoLetreroSala = 2;
        Engine.Frames(3);
        Assert.Equal("finMuseo", Level);
        Click("Volver");
        Assert.Equal("Museo", Level);
    }

    [Fact]
    public void EnergyCostsWaitForTheTimerAndOnlyTheTrollsResetIt()
    {
        // Nothing is loaded here, so only the statics decide whether a cost applies.
        AstridEnergia.FUEL = 5;
        LetreroSala.tiempoLetreroSala = 1.9f;
        // With the timer at 1.9, neither energia nor energiaSilaba subtracts anything, so FUEL
        // stays at 5.
        AstridEnergia.energia();
        AstridEnergia.energiaSilaba();
        Assert.Equal(5, AstridEnergia.FUEL);
        LetreroSala.tiempoLetreroSala = 3;
        // At a timer of 3, three syllable costs take FUEL from 5 to 2; then one energia call takes
        // it to 1 and the second costs nothing, since the troll path resets the timer.
        for (int i = 0; i < 3; i++) AstridEnergia.energiaSilaba();
        Assert.Equal(2, AstridEnergia.FUEL);
        AstridEnergia.energia();
        AstridEnergia.energia();
        Assert.Equal(1, AstridEnergia.FUEL);
    }

    [Fact]
    public void ADecoyCostsOneUnit()
    {
        Load("Museo");
        Engine.Seconds(2.2f);
        // Touching the decoy Pal costs one unit and removes it.
        Touch("Astrid", "Pal");
        Assert.Equal(4, AstridEnergia.FUEL);
        Assert.False(Find("Pal"));
    }

    [Fact]
    public void OnlyAnOpenedRoomLeadsToItsInstructionsAndSearch()
    {
        Load("Museo");
        // sala2 is not open at the start, so touching it keeps the museum; sala1 leads to its
        // instructions, and btnTexture leads on to the search scene.
        Touch("Astrid", "sala2");
        Engine.Frame();
        Assert.Equal("Museo", Level);
        Touch("Astrid", "sala1");
        Engine.Frame();
        Assert.Equal("instruccionesSala1", Level);
        Button("btnTexture");
        Assert.Equal("sJuegoMuseo", Level);
    }

    [Fact]
    public void FinishingARoomPutsTheNextRoomsSignInTheMuseum()
    {
        // Finishing room 1 in fin sets sLetreroSala to 2, the next room.
        Load("fin", () => Level2.sala = 1);
        Assert.Equal(2, SalaActivarFin.sLetreroSala);
        Click("Volver");
        Assert.Equal("Museo", Level);
        // After returning, room two's syllable Na spawns and room one's Pa does not.
        Engine.Seconds(1.1f);
        Assert.True(Find("Na"));
        Assert.False(Find("Pa"));
    }

    [Theory]
    [InlineData(2, 3)]
    [InlineData(3, 4)]
    [InlineData(4, 5)]
    public void ARoomOpensTheNextOnceAndARevisitKeepsTheHighest(int room, int next)
    {
        // Finishing room N sets sLetreroSala to N+1 and leaves sLetreroSalaNoActivar false.
        Load("fin", () => Level2.sala = room);
        Assert.Equal(next, SalaActivarFin.sLetreroSala);
        Assert.False(SalaActivarFin.sLetreroSalaNoActivar);
        // Finishing room 1 again with the sl flags set up to room next-1 sets NoActivar and keeps
        // the highest flagged room; with room 2 and next 3, only sl2 is set, so sLetreroSala
        // becomes 2.
        Load("fin", () => { Level2.sala = 1; SalaActivarFin.sl2 = true; SalaActivarFin.sl3 = next > 3; SalaActivarFin.sl4 = next > 4; });
        Assert.True(SalaActivarFin.sLetreroSalaNoActivar);
        Assert.Equal(next - 1, SalaActivarFin.sLetreroSala);
    }

    [Fact]
    public void TheLastRoomEndsTheGameAndTheMuseumOpensEveryDoor()
    {
        Load("fin", () =>
        {
            Level2.sala = 5;
            // All room flags are set before finishing room 5.
            SalaActivarFin.sl2 = SalaActivarFin.sl3 = SalaActivarFin.sl4 = SalaActivarFin.sl5 = true;
        });
        Engine.Seconds(1.1f);
        // The final shot appears by 1.1 seconds, TomaUNO follows about three seconds later, and
        // space then returns to a museum with every door and both grates removed.
        Assert.Equal("TomaFinalUNO", Level);
        Engine.Seconds(3.1f);
        Assert.Equal("TomaUNO", Level);
        Key("space");
        Assert.Equal("Museo", Level);
        foreach (string door in new[] { "puerta1", "puerta2", "puerta3", "puerta4", "puerta5", "reja1", "reja2" }) Assert.False(Find(door));
    }

    [Fact]
    public void CreditsShowFourLinesThenReturnToTheOpenMuseum()
    {
        Load("Museo");
        // The credits open within 0.2 seconds and draw four boxes, then after ten seconds return
        // to a museum whose doors are removed.
        Click("Creditos");
        Engine.Seconds(0.2f);
        Assert.Equal("creditos", Level);
        Assert.Equal(4, Engine.Drawn.Count(d => d.StartsWith("Box: ")));
        Engine.Seconds(10);
        Assert.Equal("Museo", Level);
        Engine.Seconds(1.1f);
        foreach (string door in new[] { "puerta1", "puerta5", "rejaEscalera" }) Assert.False(Find(door));
    }

    [Fact]
    public void EscapeStopsTime()
    {
        Load("Museo");
        // Escape pauses the game by setting timeScale to 0.
        Key("escape");
        Assert.Equal(0, Time.timeScale);
    }
}
