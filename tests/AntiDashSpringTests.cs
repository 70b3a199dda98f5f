/*
 * Tests that check how an AntiDashSpring is placed and how it reacts when touched, and how its
 * module is loaded. Each spring is built from an entity name whose suffix picks a side. The tests
 * then call the spring's player collider directly and compare the bounce count and the player's
 * speed against the stub Player's bounce rules.
 */
using System;
using Celeste;
using Celeste.Mod;
using Celeste.Mod.AntiDashSpring;
using Microsoft.Xna.Framework;
using Monocle;
using WelsaTia;
using Xunit;

public class AntiDashSpringTests
{
    private static AntiDashSpring Place(string side) =>
        new AntiDashSpring(new EntityData { Name = "WelsaTia/AntiDashSpring" + side }, Vector2.Zero);

    /// <summary>
    /// Bounce count and speed are compared as one tuple, so a failure shows both values.
    /// </summary>
    private static void AssertTouch(string side, int state, float x, float y, int bounces, float afterX, float afterY)
    {
        var spring = Place(side);
        var player = new Player { Speed = new Vector2(x, y) };
        player.StateMachine.State = state;
        // Get returns the first PlayerCollider that was added, so this calls whichever collider
        // comes first on the spring.
        spring.Get<PlayerCollider>().OnCollide(player);
        Assert.Equal((bounces, new Vector2(afterX, afterY)), (spring.Bounces, player.Speed));
    }

    [Fact]
    public void PlacingMapsTheThreeNamesAndRejectsOthers()
    {
        Assert.Equal(Spring.Orientations.WallLeft, Place("L").Orientation);
        Assert.Equal(Spring.Orientations.WallRight, Place("R").Orientation);
        Assert.Equal(Spring.Orientations.Floor, Place("U").Orientation);
        // Assert.Throws needs exactly Exception, so a subclass such as ArgumentException would
        // fail.
        Assert.Throws<Exception>(() => Place("D"));
    }

    [Fact]
    public void BouncingPushesAPlayerWhoIsNotDashing()
    {
        // Worked values from the stub: a left spring calls SideBounce with dir 1 and gives 240, a
        // right spring gives -240, and a floor spring gives SuperBounce's -185.
        AssertTouch("L", 0, 0, 0, 1, 240, 0);
        AssertTouch("R", 0, 0, 0, 1, -240, 0);
        AssertTouch("U", 0, 0, 0, 1, 0, -185);
        AssertTouch("U", 0, 0, -50, 0, 0, -50);
    }

    [Fact]
    public void PassingLetsDashingPlayersThroughAndARefusedBounceStill()
    {
        foreach (int state in new[] { Player.StDash, Player.StDreamDash })
            foreach (string side in new[] { "L", "R", "U" })
                AssertTouch(side, state, 0, 0, 0, 0, 0);
        // Here 300 * 1 > 240, so the stub's SideBounce returns false and speed stays 300, and the
        // test expects no bounce.
        AssertTouch("L", 0, 300, 0, 0, 300, 0);
    }

    [Fact]
    public void LoadingTheModuleServesWhatTheLoaderFilledIn()
    {
        var module = new AntiDashSpringModule();
        // Fills the fields the way the loader would, using the types the module reports; Activator
        // needs parameterless constructors.
        module._Settings = (EverestModuleSettings)Activator.CreateInstance(module.SettingsType);
        module._Session = (EverestModuleSession)Activator.CreateInstance(module.SessionType);
        module._SaveData = (EverestModuleSaveData)Activator.CreateInstance(module.SaveDataType);
        Assert.Same(module, AntiDashSpringModule.Instance);
        Assert.Same(module._Settings, AntiDashSpringModule.Settings);
        Assert.Same(module._Session, AntiDashSpringModule.Session);
        Assert.Same(module._SaveData, AntiDashSpringModule.SaveData);
    }
}
