/*
 * Audio, pause, scene, tutorial, revive, game-over, combat feedback and timer events pass through
 * this static relay in the same way: each Invoke method forwards its arguments to one static event
 * and does nothing when no one listens. Pause differs by holding state: IsPaused is stored here,
 * only InvokeToggleGamePause can change it, and each change is announced through OnGamePaused.
 */
using System;
using UnityEngine;

namespace Core.Messaging
{
    public static class MessageBus
    {
        public static event Action<AudioClip> PlaySound;

        public static void InvokePlayAudio(AudioClip audioClip)
        {
            PlaySound?.Invoke(audioClip);
        }

        public static event Action<AudioClip> PlayMusic;

        public static void InvokePlayMusic(AudioClip audioClip)
        {
            PlayMusic?.Invoke(audioClip);
        }

        public static event Action<bool> ToggleAudio;

        public static void InvokeToggleAudio(bool isAudioOn)
        {
            ToggleAudio?.Invoke(isAudioOn);
        }

        public static event Action<float> SetSfxVolume;

        public static void InvokeSetSfxVolume(float volume)
        {
            SetSfxVolume?.Invoke(volume);
        }

        public static event Action<float> SetBgmVolume;

        public static void InvokeSetBgmVolume(float volume)
        {
            SetBgmVolume?.Invoke(volume);
        }

        /// <summary>
        /// Starts false as a static default, and no member here resets it, so it keeps its value
        /// for as long as the class's static state lives.
        /// </summary>
        private static bool isPaused;
        public static bool IsPaused
        {
            get { return isPaused; }
            // The flag is stored before OnGamePaused is raised with it, so a handler that reads
            // IsPaused already sees the new state.
            private set { isPaused = value; OnGamePaused?.Invoke(isPaused); }
        }
        public static event Action<bool> OnGamePaused;

        public static void InvokeToggleGamePause()
        {
            // Flips the stored flag: from false, the first call sets true and raises
            // OnGamePaused(true), and the next sets false and raises OnGamePaused(false).
            IsPaused = !IsPaused;
        }

        public static event Action OnSceneLoading;

        public static void InvokeOnSceneLoading()
        {
            OnSceneLoading?.Invoke();
        }

        public static event Action OnTutorial;

        public static void InvokeOnTutorial()
        {
            OnTutorial?.Invoke();
        }

        public static event Action OnTutorialContinue;

        public static void InvokeOnTutorialContinue()
        {
            OnTutorialContinue?.Invoke();
        }

        public static event Action PlayerDeathRevivable;

        public static void InvokePlayerDeathRevivable()
        {
            PlayerDeathRevivable?.Invoke();
        }

        public static event Action ShowReviveButton;

        public static void InvokeShowReviveButton()
        {
            ShowReviveButton?.Invoke();
        }

        public static event Action OnRevive;

        public static void InvokeOnRevive()
        {
            OnRevive?.Invoke();
        }

        public static event Action<bool> GameOver;

        public static void InvokeGameOver(bool isGameWon)
        {
            GameOver?.Invoke(isGameWon);
        }

        public static event Action OnResultScreen;

        public static void InvokeOnResultScreen()
        {
            OnResultScreen?.Invoke();
        }

        public static event Action<Vector3, float, bool, bool> OnDamage;

        /// <summary>
        /// Arguments go out in this fixed order; the two bools are positional, so a caller that
        /// swaps isCritical and isPlayer still compiles while handlers read the wrong meaning.
        /// </summary>
        public static void InvokeOnDamage(Vector3 location, float amount, bool isCritical, bool isPlayer)
        {
            OnDamage?.Invoke(location, amount, isCritical, isPlayer);
        }

        public static event Action<Vector3, float> OnHeal;

        public static void InvokeOnHeal(Vector3 location, float amount)
        {
            OnHeal?.Invoke(location, amount);
        }

        public static event Action<Vector3> OnEvade;

        public static void InvokeOnEvade(Vector3 location)
        {
            OnEvade?.Invoke(location);
        }

        public static event Action<Vector3> OnBlock;

        public static void InvokeOnBlock(Vector3 location)
        {
            OnBlock?.Invoke(location);
        }

        public static event Action<Vector3> OnTenacious;

        public static void InvokeOnTenacious(Vector3 location)
        {
            OnTenacious?.Invoke(location);
        }

        public static event Action<float> OnProtectionValueChange;

        public static void InvokeOnProtectionValueChange(float value)
        {
            OnProtectionValueChange?.Invoke(value);
        }

        public static event Action<float> OnRemainingGameTimeTick;

        public static void InvokeOnRemainingGameTimeTick(float remaining)
        {
            // The remaining time is forwarded as given on each call; nothing here clamps it, so
            // values at or below zero reach handlers unchanged.
            OnRemainingGameTimeTick?.Invoke(remaining);
        }
    }
}
