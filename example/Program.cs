/*
 * Wires console-printing handlers onto events of all three buses, standing in for the game's
 * listeners, then raises a sample of events so each subscribed handler prints one line in the
 * order of raising. Handlers must be attached before the Invoke calls, since a raise only reaches
 * handlers already subscribed.
 */
using System;
using Core.Messaging;
using Core.Messaging.UI;
using UnityEngine;

// Plays the game scripts' part: the audio player, HUD, spawner and menus listen, and the game raises.
MessageBus.PlaySound += clip => Console.WriteLine($"audio player plays sound '{clip.name}'");
MessageBus.OnGamePaused += paused => Console.WriteLine($"pause menu: paused = {paused}, IsPaused = {MessageBus.IsPaused}");
MessageBus.OnDamage += (position, amount, isCritical, isPlayer) =>
    Console.WriteLine($"HUD shows damage {amount} at {position}, critical = {isCritical}, on player = {isPlayer}");
GameplayMessageBus.LevelUp += level => Console.WriteLine($"HUD shows level {level}");
GameplayMessageBus.OnPlayerHasGottenExperience += (current, toNext) =>
    Console.WriteLine($"experience bar fills to {current}/{toNext} = {current / toNext:P0}");
GameplayMessageBus.SpawnXpPickup += (position, type) => Console.WriteLine($"spawner drops a {type} xp pickup at {position}");
GameplayMessageBus.OnNextEnemyWave += () => Console.WriteLine("spawner starts the next enemy wave");
UIMessageBus.PlayButton += level => Console.WriteLine($"menu loads level {level}");
UIMessageBus.UpdateLoadingProgress += progress => Console.WriteLine($"loading screen at {progress:P0}");

UIMessageBus.InvokePlayButton(1);
UIMessageBus.InvokeUpdateLoadingProgress(0.5f);
MessageBus.InvokePlayAudio(new AudioClip { name = "sword-hit" });
MessageBus.InvokeOnDamage(new Vector3(2, 0, 5), 37.5f, true, false);
GameplayMessageBus.InvokeSpawnXpPickup(new Vector3(2, 0, 5), XpPickupType.Medium);
GameplayMessageBus.InvokeOnPlayerGetsExperience(30, 120);
GameplayMessageBus.InvokeLevelUp(4);
GameplayMessageBus.InvokeOnNextEnemyWave();
// Two toggles flip the pause flag and then flip it back, so the run ends in the pause state it
// started in.
MessageBus.InvokeToggleGamePause();
MessageBus.InvokeToggleGamePause();
