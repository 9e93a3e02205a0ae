/*
 * Menu and loading-screen UI raises its button and loading events through this static relay. Each
 * Invoke method forwards its arguments to one static event and is a no-op when there are no
 * subscribers.
 */
using System;

namespace Core.Messaging.UI
{
    public static class UIMessageBus
    {
        public static event Action<int> PlayButton;

        /// <summary>
        /// The level index is passed through without bounds checking, so handlers must cope with
        /// any int a caller sends.
        /// </summary>
        public static void InvokePlayButton(int levelIndex)
        {
            PlayButton?.Invoke(levelIndex);
        }

        public static event Action MenuButton;

        public static void InvokeMenuButton()
        {
            MenuButton?.Invoke();
        }

        public static event Action ResetButton;

        public static void InvokeResetButton()
        {
            ResetButton?.Invoke();
        }

        public static event Action DraftButton;

        public static void InvokeDraftButton()
        {
            DraftButton?.Invoke();
        }

        public static event Action RefundPassiveSkillsButton;

        public static void InvokeRefundPassiveSkillsButton()
        {
            RefundPassiveSkillsButton?.Invoke();
        }

        public static event Action RefreshPassiveSkillDisplays;

        public static void InvokeRefreshPassiveSkillDisplays()
        {
            RefreshPassiveSkillDisplays?.Invoke();
        }

        public static event Action StartLoading;

        public static void InvokeStartLoading()
        {
            StartLoading?.Invoke();
        }

        public static event Action<float> UpdateLoadingProgress;

        /// <summary>
        /// Nothing here orders StartLoading, UpdateLoadingProgress and FinishedLoading or bounds
        /// the progress value, so the sequence and the range of progress are left to the caller.
        /// </summary>
        public static void InvokeUpdateLoadingProgress(float progress)
        {
            UpdateLoadingProgress?.Invoke(progress);
        }

        public static event Action FinishedLoading;

        public static void InvokeFinishedLoading()
        {
            FinishedLoading?.Invoke();
        }
    }
}
