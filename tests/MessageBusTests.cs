/*
 * Checks the general bus: audio, settings, scene and tutorial flow, death and revive, combat
 * feedback and the game timer each raise their event once with the given arguments through Expect.
 * The pause test instead subscribes directly, because it also reads the shared IsPaused flag
 * inside the handler.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Core.Messaging.MessageBus;
using static Core.Messaging.Tests.Bus;

namespace Core.Messaging.Tests
{
    public class MessageBusTests
    {
        private static readonly Vector3 At = new Vector3(1, 2, 3);

        [Fact]
        public void AudioPlaybackHandsOnTheClip()
        {
            // Two separate clips are used because AudioClip has no Equals override, so the
            // recorded argument only matches the very instance that was raised.
            var sound = new AudioClip();
            var music = new AudioClip();
            Expect("PlaySound", () => InvokePlayAudio(sound), sound);
            Expect("PlayMusic", () => InvokePlayMusic(music), music);
        }

        [Fact]
        public void AudioSettingsCarryTheirValues()
        {
            Expect("ToggleAudio", () => InvokeToggleAudio(false), false);
            Expect("SetSfxVolume", () => InvokeSetSfxVolume(0.25f), 0.25f);
            Expect("SetBgmVolume", () => InvokeSetBgmVolume(0.75f), 0.75f);
        }

        [Fact]
        public void PauseToggleFlipsTheFlagAndReportsEachNewState()
        {
            // The starting flag is captured because it is static and shared with other tests; the
            // assertions are written relative to it.
            var wasPaused = IsPaused;
            var seen = new List<(bool, bool)>();
            Action<bool> onPaused = paused => seen.Add((paused, IsPaused));
            OnGamePaused += onPaused;
            InvokeToggleGamePause();
            InvokeToggleGamePause();
            OnGamePaused -= onPaused;
            // Starting unpaused, the first toggle reports (true, true) and the second (false,
            // false). The handler already sees IsPaused flipped when the event arrives, and each
            // report carries the new state.
            Assert.Equal(new[] { (!wasPaused, !wasPaused), (wasPaused, wasPaused) }, seen);
            Assert.Equal(wasPaused, IsPaused);
        }

        [Fact]
        public void SceneAndTutorialFlowEventsAreRaised()
        {
            Expect("OnSceneLoading", InvokeOnSceneLoading);
            Expect("OnTutorial", InvokeOnTutorial);
            Expect("OnTutorialContinue", InvokeOnTutorialContinue);
        }

        [Fact]
        public void DeathReviveAndGameOverEventsAreRaised()
        {
            Expect("PlayerDeathRevivable", InvokePlayerDeathRevivable);
            Expect("ShowReviveButton", InvokeShowReviveButton);
            Expect("OnRevive", InvokeOnRevive);
            Expect("GameOver", () => InvokeGameOver(true), true);
            Expect("OnResultScreen", InvokeOnResultScreen);
        }

        [Fact]
        public void CombatFeedbackCarriesPositionsAndAmounts()
        {
            // The four values must arrive in the order position, amount, critical flag, player
            // flag.
            Expect("OnDamage", () => InvokeOnDamage(At, 12.5f, true, false), At, 12.5f, true, false);
            Expect("OnHeal", () => InvokeOnHeal(At, 4f), At, 4f);
            Expect("OnEvade", () => InvokeOnEvade(At), At);
            Expect("OnBlock", () => InvokeOnBlock(At), At);
            Expect("OnTenacious", () => InvokeOnTenacious(At), At);
            Expect("OnProtectionValueChange", () => InvokeOnProtectionValueChange(0.3f), 0.3f);
        }

        [Fact]
        public void GameTimerTickCarriesTheRemainingTime()
        {
            Expect("OnRemainingGameTimeTick", () => InvokeOnRemainingGameTimeTick(90.5f), 90.5f);
        }
    }
}
