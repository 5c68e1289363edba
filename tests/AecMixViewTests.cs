/*
 * Checks the AEC mixer view against its bound AecViewData. Clicks on painted buttons flip model
 * values only when allowed, local and remote twins exclude each other, and outputs need a feed. A
 * routed block takes its inputs, the ducker and SPL follow their sources, and the level lists both
 * read and write the model. Each test drives the view with clicks on named buttons or by setting
 * model values directly, then asserts on the model and on the buttons' Enabled state.
 */
using Ixdenex.app.View.SimpleView;
using Ixdenex.bas.Configuration;
using Ixdenex.gui.UserControls;
using Xunit;

namespace Ixdenex.Tests
{
    public class AecMixViewTests : ViewFixture
    {
        [Fact]
        public void ClickFlipsTheBoundValueOnlyWhenAllowed()
        {
            var view = View<AecMixView>();
            var data = (AecViewData)view.ViewData;

            // Each button is paired with the value it should flip: local input 2 and local output
            // 0.
            AssertClicks(view, Button(view, "_checkedButtonList", 2), data.LocalMixerValues[2],
                Button(view, "_checkedOutButtonList", 0), data.LocalOutMixerValues[0]);
        }

        [Fact]
        public void LocalAndRemoteTwinsExcludeEachOther()
        {
            var view = View<AecMixView>();
            var data = (AecViewData)view.ViewData;

            // Local input 3 is on, so a click on its remote twin leaves the remote value off. Only
            // after local 3 is clicked off does the remote take, and then local 3 becomes
            // disabled.
            Click(view, Button(view, "_checkedButtonList", 3));
            Click(view, Button(view, "_remoteCheckedList", 3));
            Assert.False(data.RemoteMixerValues[3].Value);
            Click(view, Button(view, "_checkedButtonList", 3));
            Click(view, Button(view, "_remoteCheckedList", 3));
            Assert.True(data.RemoteMixerValues[3].Value);
            Assert.False(Button(view, "_checkedButtonList", 3).Enabled);

            // The Dante pair behaves the same way: remote 5 is disabled while local Dante 5 is on.
            // Once remote 5 is on, a click on local Dante 5 leaves it off.
            Click(view, Button(view, "_danteInBtnList", 5));
            Assert.False(Button(view, "_danteRtmInBtnList", 5).Enabled);
            Click(view, Button(view, "_danteInBtnList", 5));
            Click(view, Button(view, "_danteRtmInBtnList", 5));
            Assert.True(data.DanteRemoteMixerValues[5].Value);
            Click(view, Button(view, "_danteInBtnList", 5));
            Assert.False(data.DanteMixerValues[5].Value);
        }

        [Fact]
        public void OutputsNeedAFeedAndAreClearedWithoutOne()
        {
            var view = View<AecMixView>();
            var data = (AecViewData)view.ViewData;
            // With no input on, output 0 and USB both start disabled.
            Assert.False(Button(view, "_checkedOutButtonList", 0).Enabled);
            Assert.False(Button(view, "checkedButton_USB").Enabled);

            // Input 0 feeds output 0. The TEL click is expected to show up in the shared
            // AllMixerViewData at [17][18].
            Click(view, Button(view, "_checkedButtonList", 0));
            Click(view, Button(view, "_checkedOutButtonList", 0));
            Click(view, Button(view, "checkedButton_TEL"));
            Assert.True(data.LocalOutMixerValues[0].Value);
            Assert.True(view.AllMixerViewData.MixerValues[17][18].Value);
            // This SentToDevice result is ignored and the later one is asserted, so the check
            // covers only the clearing step between them.
            SentToDevice();

            // Turning off the only feeding input clears output 0 and disables the Dante output,
            // and that change must be sent.
            Click(view, Button(view, "_checkedButtonList", 0));
            Assert.False(data.LocalOutMixerValues[0].Value);
            Assert.False(Button(view, "_danteOutBtnList", 0).Enabled);
            Assert.True(SentToDevice());
        }

        [Fact]
        public void ARoutedBlockTakesItsInputsUntilReleasedOrBypassed()
        {
            var view = View<AecMixView>();
            var data = (AecViewData)view.ViewData;
            // Input 3 is routed into external block 1. Setting index 17 then takes input 3 off and
            // locks both of its buttons, and clearing 17 gives it back on and enabled.
            data.ExtMixerValues[1][3].Value = true;
            Click(view, Button(view, "_checkedButtonList", 3));

            data.LocalMixerValues[17].Value = true;
            Assert.False(data.LocalMixerValues[3].Value);
            Assert.False(Button(view, "_checkedButtonList", 3).Enabled);
            Assert.False(Button(view, "_remoteCheckedList", 3).Enabled);
            data.LocalMixerValues[17].Value = false;
            Assert.True(data.LocalMixerValues[3].Value);
            Assert.True(Button(view, "_checkedButtonList", 3).Enabled);

            data.LocalMixerValues[17].Value = true;
            SentToDevice();
            // Bypassing block 1 clears index 17 and returns input 3, and that change is sent.
            data.ExtBypass[1].Value = true;
            Assert.False(data.LocalMixerValues[17].Value);
            Assert.True(data.LocalMixerValues[3].Value);
            Assert.True(SentToDevice());
        }

        [Fact]
        public void DuckerAndSplAreUsableFromTheirSourcesOrRouters()
        {
            var view = View<AecMixView>();
            var data = (AecViewData)view.ViewData;
            // Indices 17 and 18 of the input list are the buttons the test calls ducker and spl;
            // both start disabled.
            var ducker = Button(view, "_checkedButtonList", 17);
            var spl = Button(view, "_checkedButtonList", 18);
            Assert.False(ducker.Enabled);
            Assert.False(spl.Enabled);

            // Pointing the ducker router at 2 and routing input 0 into block 2 enables both
            // buttons. Bypassing block 2 disables SPL again.
            data.InDuckerRouter.Value = 2;
            data.ExtMixerValues[2][0].Value = true;
            Assert.True(ducker.Enabled);
            Assert.True(spl.Enabled);
            Click(view, spl);
            Assert.True(data.SplMixerValues.Value);

            data.ExtBypass[2].Value = true;
            Assert.False(spl.Enabled);
        }

        [Fact]
        public void TheDuckerLocksAutoMixedInputsAndGivesThemBack()
        {
            // The module is changed before the view is built with it, so the auto-mixer layout
            // applies.
            var module = FileModule();
            module.IsHaveAutoMixer = true;
            var view = View<AecMixView>(module, typeof(AecViewData));
            var data = (AecViewData)view.ViewData;
            data.InAutoMixerValues[2].Value = true;
            Click(view, Button(view, "_checkedButtonList", 2));

            // With input 2 auto-mixed, turning the ducker on takes input 2 off and locks it.
            // Removing 2 from the auto mixer restores it, on and enabled.
            data.DuckerMixerValues.Value = true;
            Assert.False(data.LocalMixerValues[2].Value);
            Assert.False(Button(view, "_checkedButtonList", 2).Enabled);
            data.InAutoMixerValues[2].Value = false;
            Assert.True(data.LocalMixerValues[2].Value);
            Assert.True(Button(view, "_checkedButtonList", 2).Enabled);
        }

        [Fact]
        public void LevelListsWriteTheModelAndFollowIt()
        {
            var view = View<AecMixView>();
            var data = (AecViewData)view.ViewData;
            var level = Field<ComboFormBox>(view, "comboBox_level");
            var noiseLevel = Field<ComboFormBox>(view, "comboBox_ns_level");

            // Picks are made by label. The model stores 300 for 256ms, not the label's number, and
            // setting 500 selects 512ms, so the list maps both ways through its item values.
            Pick(level, "256ms");
            Pick(noiseLevel, "12dB");
            Assert.Equal(300, data.AecLevel.Value);
            Assert.Equal(12, data.AecNsLevel.Value);

            data.AecLevel.Value = 500;
            Assert.Equal("512ms", level.DropDownSelectItem.Name);
            Assert.Equal("512ms", level.MyText);
        }
    }
}
