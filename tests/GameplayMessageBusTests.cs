/*
 * Checks that each gameplay bus invoker raises its matching event exactly once with the arguments
 * it was given. Most checks go through Expect, which finds the event by name on any bus, attaches
 * a recording handler, raises, detaches and compares the recorded arguments in order. A
 * parameterless invoker is passed as a method group and expects no arguments. One test subscribes
 * directly to see what two handlers of the same event receive.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Core.Messaging.GameplayMessageBus;
using static Core.Messaging.Tests.Bus;

namespace Core.Messaging.Tests
{
    public class GameplayMessageBusTests
    {
        /// <summary>
        /// A fixed position is used as both the raised and the expected value; Vector3 is a struct,
        /// so the boxed copies compare field by field.
        /// </summary>
        private static readonly Vector3 At = new Vector3(4, 5, 6);

        [Fact]
        public void LevelUpAndDraftEventsAreRaised()
        {
            Expect("LevelUp", () => InvokeLevelUp(7), 7);
            Expect("DraftEntryPicked", InvokePickDraftEntry);
            Expect("DraftClosed", InvokeCloseDraft);
        }

        [Fact]
        public void EnemyDeathsAndEffectsAreRaised()
        {
            Expect("EnemyDeath", InvokeEnemyDeath);
            Expect("MinibossDeath", () => InvokeMinibossDeath(2), 2);
            Expect("FreezeExplosion", () => InvokeFreezeExplosion(At), At);
        }

        [Fact]
        public void PickupSpawnsCarryPositionAndKind()
        {
            var tags = new[] { 3, 8 };
            Expect("SpawnXpPickup", () => InvokeSpawnXpPickup(At, XpPickupType.Large), At, XpPickupType.Large);
            Expect("SpawnCustomXpPickup", () => InvokeSpawnCustomXpPickup(At, 40), At, 40);
            Expect("SpawnHealthPickup", () => InvokeSpawnHealthPickup(At), At);
            Expect("SpawnCurrencyPickup", () => InvokeSpawnCurrencyPickup(At), At);
            // The same array instance is raised and expected, so the check passes whether the
            // comparison goes by reference or by element.
            Expect("SpawnEnemyLootPickup", () => InvokeSpawnEnemyLootPickup(At, tags), At, tags);
            Expect("SpawnCriticalTaskLootboxPickup", () => InvokeSpawnCriticalTaskLootboxPickup(At), At);
        }

        [Fact]
        public void EnemyLootSequenceIsTheSameObjectForEverySubscriber()
        {
            // A List rather than an array, so Assert.Same below checks that the exact sequence
            // object reaches every handler, not a copy of it.
            var tags = new List<int> { 1, 2 };
            var received = new List<IEnumerable<int>>();
            Action<Vector3, IEnumerable<int>> first = (position, enemyTags) => received.Add(enemyTags);
            Action<Vector3, IEnumerable<int>> second = (position, enemyTags) => received.Add(enemyTags);
            SpawnEnemyLootPickup += first;
            SpawnEnemyLootPickup += second;
            InvokeSpawnEnemyLootPickup(At, tags);
            // Both handlers are removed before asserting, because the bus is static and a handler
            // left attached would record into this list during later tests.
            SpawnEnemyLootPickup -= first;
            SpawnEnemyLootPickup -= second;
            Assert.Equal(2, received.Count);
            Assert.All(received, sequence => Assert.Same(tags, sequence));
        }

        [Fact]
        public void RewardsReachThePlayer()
        {
            Expect("GiveXpToPlayer", () => InvokeGiveXpToPlayer(XpPickupType.Medium), XpPickupType.Medium);
            Expect("GiveXpCustomAmountToPlayer", () => InvokeGiveXpCustomAmountToPlayer(25), 25);
            Expect("GiveXpPercentualToPlayer", () => InvokeGiveXpPercentualToPlayer(0.1f), 0.1f);
            Expect("GiveLootboxToPlayer", InvokeGiveLootboxToPlayer);
            Expect("OnClaimCritialTaskLootbox", InvokeOnClaimCritialTaskLootbox);
        }

        [Fact]
        public void PlayerProgressCarriesExperienceAndCurrency()
        {
            Expect("OnPlayerHasGottenExperience", () => InvokeOnPlayerGetsExperience(30f, 120f), 30f, 120f);
            Expect("OnGetCurrency", () => InvokeOnPlayerGetCurrency(15), 15);
        }

        [Fact]
        public void EnemyWaveEventsAreRaised()
        {
            Expect("OnNextEnemyWave", InvokeOnNextEnemyWave);
            Expect("OnSpawnMiniboss", () => InvokeOnSpawnMiniboss(true), true);
            Expect("OnSpawnFinalBoss", InvokeOnSpawnFinalBoss);
            Expect("OnIncreaseSubwaveAmount", InvokeOnIncreaseSubwaveAmount);
            Expect("OnSkipWave", InvokeOnSkipWave);
        }
    }
}
