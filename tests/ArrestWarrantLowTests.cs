/*
 * Tests the ArrestWarrantLow callout against the console-printing stubs. It checks where an offer
 * is placed, that Init prints a controls subtitle, and that starting the callout arms the suspect
 * before one of three reactions. Output is captured by pointing Console at a StringWriter and
 * matching the printed lines.
 */
using CitizenFX.Core;
using Xunit;

public class ArrestWarrantLowTests
{
    [Fact]
    public void OfferIsPlaced100To699OffThePlayerOnEachAxis()
    {
        // With the player at (1000, -1000), an offset of 100 to 699 on each axis gives X from 1100
        // to 1699 and Y from -900 to -301.
        Game.PlayerPed.Position = new Vector3(1000, -1000, 0);
        // Placement is drawn at random, so 100 fresh callouts sample the range.
        for (int i = 0; i < 100; i++)
        {
            var location = new ArrestWarrantLow.ArrestWarrantLow().Location;
            Assert.InRange(location.X, 1100, 1699);
            Assert.InRange(location.Y, -900, -301);
        }
    }

    [Fact]
    public async Task AcceptShowsControlsSubtitleFor5000Ms()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        await new ArrestWarrantLow.ArrestWarrantLow().Init();
        Assert.Matches("^subtitle for 5000 ms: .*CONTROL", output.ToString());
    }

    [Fact]
    public async Task ArrivalGivesTheKnifeThenFleesFightsOrSurrenders()
    {
        var callout = new ArrestWarrantLow.ArrestWarrantLow();
        await callout.Init();
        var outcomes = new SortedSet<string>();
        // The same callout is started 300 times so that each random reaction should appear at
        // least once. The set must end holding exactly those three strings.
        for (int i = 0; i < 300; i++)
        {
            var output = new StringWriter();
            Console.SetOut(output);
            callout.OnStart(Game.PlayerPed);
            var lines = output.ToString().Split(Environment.NewLine);
            // Each start prints the knife line first, and its second line is the reaction.
            Assert.Equal("ImportExport01SMM is given Knife", lines[0]);
            outcomes.Add(lines[1].Replace("ImportExport01SMM ", ""));
        }
        Assert.Equal(new[] { "fights FreemodeMale01", "flees from FreemodeMale01", "puts its hands up for -1 ms" }, outcomes);
    }
}
