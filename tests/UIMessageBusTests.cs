/*
 * Checks that each UI bus invoker for menu buttons and the loading screen raises its matching
 * event once. Only the play button and loading progress carry a value, a level number and a
 * fraction; the rest are passed as parameterless method groups.
 */
using Core.Messaging.UI;
using Xunit;
using static Core.Messaging.Tests.Bus;
using static Core.Messaging.UI.UIMessageBus;

namespace Core.Messaging.Tests
{
    public class UIMessageBusTests
    {
        [Fact]
        public void MenuButtonsAreRaised()
        {
            Expect("PlayButton", () => InvokePlayButton(3), 3);
            Expect("MenuButton", InvokeMenuButton);
            Expect("ResetButton", InvokeResetButton);
            Expect("DraftButton", InvokeDraftButton);
            Expect("RefundPassiveSkillsButton", InvokeRefundPassiveSkillsButton);
            Expect("RefreshPassiveSkillDisplays", InvokeRefreshPassiveSkillDisplays);
        }

        [Fact]
        public void LoadingScreenEventsCarryProgress()
        {
            Expect("StartLoading", InvokeStartLoading);
            Expect("UpdateLoadingProgress", () => InvokeUpdateLoadingProgress(0.5f), 0.5f);
            Expect("FinishedLoading", InvokeFinishedLoading);
        }
    }
}
