/*
 * Checks the AFC mixer view and its InAfcMixerViewData. Buttons flip values only when allowed, and
 * an input past the module's channel count has no binding and ignores clicks. Outputs need a feed,
 * the ducker and SPL lock their inputs while on and release them afterwards, and the ducker is
 * cleared by bypass or by losing its auto-mixed source. The level list maps to AfcLevel in both
 * directions.
 */
using System.Drawing;
using Ixdenex.app.View.SimpleView;
using Ixdenex.gui.UserControls;
using Xunit;

namespace Ixdenex.Tests
{
    public class AfcMixerViewTests : ViewFixture
    {
        [Fact]
        public void ClickFlipsTheBoundValueOnlyWhenAllowed()
        {
            var view = View<AfcMixerView>();
            var data = (InAfcMixerViewData)view.ViewData;

            AssertClicks(view, Button(view, "_mixButtonList", 4), data.MixerValues[4],
                Button(view, "_mixOutButtonList", 1), data.LocalOutMixerValues[1]);
        }

        [Fact]
        public void AClickOnAnUnboundButtonDoesNothing()
        {
            // With 8 inputs, button 9 lies past the channel count and its IsChecked is null. The
            // click lands 45 pixels into its MixRect and 2 down, and must change neither the
            // button nor any MixerValues entry.
            var module = FileModule();
            module.InChnnNum = 8;
            var view = View<AfcMixerView>(module, typeof(InAfcMixerViewData));
            var unbound = Button(view, "_mixButtonList", 9);
            Assert.Null(unbound.IsChecked);

            ClickAt(view, new Point(unbound.MixRect.X + 45, unbound.MixRect.Y + 2));
            Assert.Null(unbound.IsChecked);
            Assert.DoesNotContain(((InAfcMixerViewData)view.ViewData).MixerValues, v => v.Value);
        }

        [Fact]
        public void OutputsNeedAFeedAndAreClearedWithoutOne()
        {
            var view = View<AfcMixerView>();
            var data = (InAfcMixerViewData)view.ViewData;
            // Output 0 starts disabled. Dante input 0 alone is enough to feed it, and USB can then
            // be turned on.
            Assert.False(Button(view, "_mixOutButtonList", 0).Enabled);

            Click(view, Button(view, "_danteMixButtonList", 0));
            Click(view, Button(view, "_mixOutButtonList", 0));
            Click(view, Button(view, "checkedButton_USB"));
            Assert.True(data.LocalOutMixerValues[0].Value);
            Assert.True(data.UsbMixerValue.Value);
            SentToDevice();

            // Clearing that only feed clears output 0 and disables TEL, and that change is sent.
            Click(view, Button(view, "_danteMixButtonList", 0));
            Assert.False(data.LocalOutMixerValues[0].Value);
            Assert.False(Button(view, "checkedButton_TEL").Enabled);
            Assert.True(SentToDevice());
        }

        [Fact]
        public void DuckerAndSplTakeTheirInputsOffTheMixAndGiveThemBack()
        {
            var view = View<AfcMixerView>();
            var data = (InAfcMixerViewData)view.ViewData;
            var ducker = Button(view, "checkedButton_Ducker");
            var spl = Button(view, "checkedButton_SPL");
            Assert.False(ducker.Enabled);
            // Input 2 is on the ducker list, the ducker router points at 5, and input 7 is on the
            // ANC list; with this set up, both the ducker and SPL become usable.
            data.InDuckerMixerValues[2].Value = true;
            data.InDuckerRouter.Value = 5;
            data.InAncMixerValues[7].Value = true;
            Assert.True(ducker.Enabled);
            Assert.True(spl.Enabled);
            Click(view, Button(view, "_mixButtonList", 2));
            Click(view, Button(view, "_mixButtonList", 5));
            Click(view, Button(view, "_mixButtonList", 7));
            Click(view, Button(view, "_danteMixButtonList", 2));

            // With both on, inputs 2, 5 and 7 leave the mix, and so does Dante 2. Inputs 2 and 7
            // and Dante 2 are locked, but router input 5 stays enabled.
            Click(view, ducker);
            Click(view, spl);
            Assert.DoesNotContain(new[] { 2, 5, 7 }, i => data.MixerValues[i].Value);
            Assert.False(data.DanteMixerValues[2].Value);
            Assert.False(Button(view, "_mixButtonList", 2).Enabled);
            Assert.False(Button(view, "_mixButtonList", 7).Enabled);
            Assert.True(Button(view, "_mixButtonList", 5).Enabled);
            Assert.False(Button(view, "_danteMixButtonList", 2).Enabled);

            // Turning both off re-enables 2 and 7. Local 2 stays off while Dante 2 comes back on.
            Click(view, ducker);
            Click(view, spl);
            Assert.True(Button(view, "_mixButtonList", 2).Enabled);
            Assert.True(Button(view, "_mixButtonList", 7).Enabled);
            Assert.False(data.MixerValues[2].Value);
            Assert.True(data.DanteMixerValues[2].Value);
        }

        [Fact]
        public void DanteInputsPastTheLocalCountAreGivenBack()
        {
            // This is the shared check, run with this view's Dante list and SPL button names.
            AssertSplGivesBackDanteInputsPastTheLocalCount<AfcMixerView, InAfcMixerViewData>("_danteMixButtonList", "checkedButton_SPL");
        }

        [Fact]
        public void TheDuckerLocksAutoMixedInputsOnAModuleWithAnAutoMixer()
        {
            var module = FileModule();
            module.IsHaveAutoMixer = true;
            var view = View<AfcMixerView>(module, typeof(InAfcMixerViewData));
            var data = (InAfcMixerViewData)view.ViewData;
            // Input 4 and Dante 4 are both auto-mixed and on. The ducker takes both off. Removing
            // local 4 from the auto mixer brings local 4 back while the ducker stays on.
            data.InAutoMixerValues[4].Value = true;
            data.DanteInAutoMixerValues[4].Value = true;
            Assert.True(Button(view, "checkedButton_AutoMixer").Enabled);
            Click(view, Button(view, "_mixButtonList", 4));
            Click(view, Button(view, "_danteMixButtonList", 4));

            data.DuckerMixerValues.Value = true;
            Assert.False(data.MixerValues[4].Value);
            Assert.False(data.DanteMixerValues[4].Value);
            data.InAutoMixerValues[4].Value = false;
            Assert.True(data.MixerValues[4].Value);
            Assert.True(data.DuckerMixerValues.Value);
        }

        [Fact]
        public void BypassOrNoAutoMixerSourceClearsTheDucker()
        {
            var view = View<AfcMixerView>();
            var data = (InAfcMixerViewData)view.ViewData;
            // The ducker is set up with auto-mixed input 0 as its source. Bypass clears it, and so
            // does emptying the auto mixer after the ducker is turned on again.
            data.InAutoMixerValues[0].Value = true;
            data.InDuckerRouter.Value = 3;
            Click(view, Button(view, "checkedButton_Ducker"));
            Assert.True(data.DuckerMixerValues.Value);

            data.ByPass.Value = true;
            Assert.False(data.DuckerMixerValues.Value);
            data.ByPass.Value = false;
            Click(view, Button(view, "checkedButton_Ducker"));
            data.InAutoMixerValues[0].Value = false;
            Assert.False(data.DuckerMixerValues.Value);
        }

        [Fact]
        public void LevelListWritesTheModelAndFollowsIt()
        {
            var view = View<AfcMixerView>();
            var data = (InAfcMixerViewData)view.ViewData;
            var level = Field<ComboFormBox>(view, "_comboBoxLevel");

            // AFC labels are the numbers themselves: picking 3 stores 3, and setting 1 shows 1.
            Pick(level, "3");
            Assert.Equal(3, data.AfcLevel.Value);
            data.AfcLevel.Value = 1;
            Assert.Equal("1", level.MyText);
        }
    }
}
