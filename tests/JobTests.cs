/*
 * Drives the plug-in through the stub teleporter's methods and checks the marker it puts in the
 * stub scene and the text it logs. The static constructor redirects the console before waking the
 * plug-in once, so the Awake line is captured too. xUnit makes a new instance for each test, so
 * each test has its own teleporter. Tests destroy their teleporter when done, because the Start
 * helper returns the first marker in the scene.
 */
using System;
using System.IO;
using EasyLocateTeleporter;
using RoR2;
using UnityEngine;
using Xunit;
using State = RoR2.TeleporterInteraction.ActivationState;

// Plays the host; the plug-in is woken once, as its hooks are static.
public class JobTests
{
    static readonly StringWriter output = new StringWriter();
    readonly TeleporterInteraction teleporter = new GameObject().AddComponent<TeleporterInteraction>();

    static JobTests()
    {
        Console.SetOut(output);
        new GameObject().AddComponent<EasyLocateTeleporter.EasyLocateTeleporter>().Awake();
    }

    PositionIndicator Start(State state)
    {
        // Only x is set, so the position check reads 5 back from the marker.
        teleporter.transform.position.x = 5;
        teleporter.activationState = state;
        teleporter.Start();
        return UnityEngine.Object.FindObjectOfType<PositionIndicator>();
    }

    [Fact]
    public void LogsThroughThePluginsSource()
    {
        Log.LogDebug(1); Log.LogError(2); Log.LogFatal(3); Log.LogInfo(4); Log.LogMessage(5); Log.LogWarning(6);
        const string source = ":EasyLocateTeleporter] ";
        // Expects the Awake line first, then one line for each level in call order, each tagged
        // with its level and the plug-in's source name.
        Assert.Equal($"[Info{source}Awake done, contact at https://invite.example/teleporter\n[Debug{source}1\n" +
            $"[Error{source}2\n[Fatal{source}3\n[Info{source}4\n[Message{source}5\n[Warning{source}6\n", output.ToString());
    }

    [Theory]
    [InlineData(State.Idle)]
    [InlineData(State.IdleToCharging)]
    [InlineData(State.Charging)]
    [InlineData(State.Charged)]
    public void StartPutsAYellowMarkerThatChargingHides(State state)
    {
        var marker = Start(state);
        var controller = marker.GetComponent<RoR2.UI.ChargeIndicatorController>();
        Assert.Equal(5, marker.transform.position.x);
        Assert.False(controller.chargingText.gameObject.activeSelf || controller.chargingText.enabled);
        Assert.All(new[] { controller.spriteBaseColor, controller.spriteFlashColor, controller.spriteChargedColor,
            controller.spriteChargingColor }, colour => Assert.Equal(Color.yellow, colour));
        // Only Idle leaves the marker shown, while IdleToCharging, Charging and Charged start it
        // hidden.
        Assert.Equal(state == State.Idle, marker.gameObject.activeSelf);
        new TeleporterInteraction.ChargingState().OnEnter();
        Assert.False(marker.gameObject.activeSelf);
        teleporter.OnDestroy();
    }

    [Fact]
    public void UseHidesTheMarkerAndDestroyRemovesIt()
    {
        var marker = Start(State.Idle);
        teleporter.OnInteractionBegin(null);
        Assert.False(marker.gameObject.activeSelf);
        teleporter.OnDestroy();
        // A second destroy must not throw and must leave the scene without a marker.
        teleporter.OnDestroy();
        Assert.Null(UnityEngine.Object.FindObjectOfType<PositionIndicator>());
        Assert.Null(TeleporterInteraction.instance);
    }
}
