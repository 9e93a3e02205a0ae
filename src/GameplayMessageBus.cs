/*
 * Gameplay code raises game events through these static Invoke methods, and any subscriber to the
 * matching static event hears them, so senders and listeners never hold references to each other.
 * Each method forwards its arguments unchanged to its one event and does nothing when no handler
 * is attached. Handlers run synchronously on the caller's thread in the order they subscribed. A
 * handler that throws stops the rest and passes the exception back to the Invoke caller. Because
 * the events are static, a subscriber stays attached until it removes its own handler.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Core.Messaging
{
    public static class GameplayMessageBus
    {
        public static event Action<int> LevelUp;

        public static void InvokeLevelUp(int newLevel)
        {
            // The null-conditional call reads the delegate once, so an empty invocation list is a
            // no-op rather than a NullReferenceException; every Invoke method in this class uses
            // the same pattern.
            LevelUp?.Invoke(newLevel);
        }

        public static event Action DraftEntryPicked;

        public static void InvokePickDraftEntry()
        {
            DraftEntryPicked?.Invoke();
        }

        public static event Action DraftClosed;

        public static void InvokeCloseDraft()
        {
            DraftClosed?.Invoke();
        }

        public static event Action EnemyDeath;

        public static void InvokeEnemyDeath()
        {
            EnemyDeath?.Invoke();
        }

        public static event Action<int> MinibossDeath;

        public static void InvokeMinibossDeath(int minibossIndex)
        {
            MinibossDeath?.Invoke(minibossIndex);
        }

        public static event Action<Vector3> FreezeExplosion;

        public static void InvokeFreezeExplosion(Vector3 position)
        {
            FreezeExplosion?.Invoke(position);
        }

        public static event Action<Vector3, XpPickupType> SpawnXpPickup;

        /// <summary>
        /// Only the pickup type travels with the position; an int amount for a custom pickup goes
        /// through the separate SpawnCustomXpPickup event, since the enum value itself carries no
        /// amount.
        /// </summary>
        public static void InvokeSpawnXpPickup(Vector3 location, XpPickupType pickupType)
        {
            SpawnXpPickup?.Invoke(location, pickupType);
        }

        public static event Action<Vector3, int> SpawnCustomXpPickup;

        public static void InvokeSpawnCustomXpPickup(Vector3 location, int customAmount)
        {
            SpawnCustomXpPickup?.Invoke(location, customAmount);
        }

        public static event Action<Vector3> SpawnHealthPickup;

        public static void InvokeSpawnHealthPickup(Vector3 location)
        {
            SpawnHealthPickup?.Invoke(location);
        }

        public static event Action<Vector3> SpawnCurrencyPickup;

        public static void InvokeSpawnCurrencyPickup(Vector3 location)
        {
            SpawnCurrencyPickup?.Invoke(location);
        }

        public static event Action<Vector3, IEnumerable<int>> SpawnEnemyLootPickup;

        /// <summary>
        /// The same enumerable instance reaches every handler, so if the caller passes a lazy
        /// sequence, each handler that iterates it runs the query again; a materialized collection
        /// keeps all listeners seeing identical tags.
        /// </summary>
        public static void InvokeSpawnEnemyLootPickup(Vector3 spawnPosition, IEnumerable<int> enemyTags)
        {
            SpawnEnemyLootPickup?.Invoke(spawnPosition, enemyTags);
        }

        public static event Action<Vector3> SpawnCriticalTaskLootboxPickup;

        public static void InvokeSpawnCriticalTaskLootboxPickup(Vector3 position)
        {
            SpawnCriticalTaskLootboxPickup?.Invoke(position);
        }

        public static event Action<XpPickupType> GiveXpToPlayer;

        public static void InvokeGiveXpToPlayer(XpPickupType pickupType)
        {
            GiveXpToPlayer?.Invoke(pickupType);
        }

        public static event Action<int> GiveXpCustomAmountToPlayer;

        public static void InvokeGiveXpCustomAmountToPlayer(int amount)
        {
            GiveXpCustomAmountToPlayer?.Invoke(amount);
        }

        public static event Action GiveLootboxToPlayer;

        public static void InvokeGiveLootboxToPlayer()
        {
            GiveLootboxToPlayer?.Invoke();
        }
        public static event Action<float> GiveXpPercentualToPlayer;

        public static void InvokeGiveXpPercentualToPlayer(float amount)
        {
            GiveXpPercentualToPlayer?.Invoke(amount);
        }
        public static event Action<float, float> OnPlayerHasGottenExperience;

        /// <summary>
        /// This method raises OnPlayerHasGottenExperience despite the different name; both floats
        /// are forwarded untouched, so any ratio, such as 40 of 100, must be computed by the
        /// handler.
        /// </summary>
        public static void InvokeOnPlayerGetsExperience(float currentExperience, float experienceToNextLevel)
        {
            OnPlayerHasGottenExperience?.Invoke(currentExperience, experienceToNextLevel);
        }

        public static event Action<int> OnGetCurrency;
        /// <summary>
        /// Raised by InvokeOnPlayerGetCurrency; the amount has no range check, so zero or negative
        /// values reach handlers unchanged.
        /// </summary>
        public static void InvokeOnPlayerGetCurrency(int amount)
        {
            OnGetCurrency?.Invoke(amount);
        }

        public static event Action OnNextEnemyWave;

        public static void InvokeOnNextEnemyWave()
        {
            OnNextEnemyWave?.Invoke();
        }

        public static event Action<bool> OnSpawnMiniboss;

        public static void InvokeOnSpawnMiniboss(bool secondHalfHorde)
        {
            OnSpawnMiniboss?.Invoke(secondHalfHorde);
        }

        public static event Action OnSpawnFinalBoss;

        public static void InvokeOnSpawnFinalBoss()
        {
            OnSpawnFinalBoss?.Invoke();
        }

        public static event Action OnIncreaseSubwaveAmount;

        public static void InvokeOnIncreaseSubwaveAmount()
        {
            OnIncreaseSubwaveAmount?.Invoke();
        }

        public static event Action OnSkipWave;

        public static void InvokeOnSkipWave()
        {
            OnSkipWave?.Invoke();
        }

        public static event Action OnClaimCritialTaskLootbox;

        public static void InvokeOnClaimCritialTaskLootbox()
        {
            OnClaimCritialTaskLootbox?.Invoke();
        }
    }
    /// <summary>
    /// Declaration order sets the underlying values Small 0, Medium 1, Large 2, Custom 3; inserting
    /// or reordering members changes those numbers for anything that stored them as integers.
    /// </summary>
    public enum XpPickupType
    {
        Small,
        Medium,
        Large,
        Custom
    }
}
