/*
 * Checks the ANS mixer view and its InAnsMixerViewData. Buttons flip values only when allowed, and
 * a local output is cleared without a feed while the Dante output keeps its value. The ducker and
 * SPL take their inputs off, and bypass undoes the ducker. With an auto mixer, the ducker puts
 * auto-mixed inputs on, and the level list holds five values.
 */
using Ixdenex.app.View.SimpleView;
using Ixdenex.gui.UserControls;
using Xunit;

namespace Ixdenex.Tests
{
    public class AnsMixerViewTests : ViewFixture
    {
        [Fact]
        public void ClickFlipsTheBoundValueOnlyWhenAllowed()
        {
            var view = View<AnsMixerView>();
            var data = (InAnsMixerViewData)view.ViewData;

            AssertClicks(view, Button(view, "_myCheckButtonList", 11), data.MixerValues[11],
                Button(view, "_checkedOutButtonList", 3), data.LocalOutMixerValues[3]);
        }

        [Fact]
        public void OutputsNeedAFeedAndAreClearedWithoutOne()
        {
            var view = View<AnsMixerView>();
            var data = (InAnsMixerViewData)view.ViewData;

            // Input 0 feeds both outputs. Clearing it clears the local output, but the Dante
            // output keeps its value while becoming disabled, and the change is sent.
            Click(view, Button(view, "_myCheckButtonList", 0));
            Click(view, Button(view, "_danteOutBtnList", 0));
            Click(view, Button(view, "_checkedOutButtonList", 0));
            Assert.True(data.DanteOutMixerValues[0].Value);
            SentToDevice();

            Click(view, Button(view, "_myCheckButtonList", 0));
            Assert.False(data.LocalOutMixerValues[0].Value);
            Assert.True(data.DanteOutMixerValues[0].Value);
            Assert.False(Button(view, "_danteOutBtnList", 0).Enabled);
            Assert.True(SentToDevice());
        }

        [Fact]
        public void DuckerAndSplTakeTheirInputsOffAndBypassClearsTheDucker()
        {
            var view = View<AnsMixerView>();
            var data = (InAnsMixerViewData)view.ViewData;
            var ducker = Button(view, "_myCheckButtonDucker");
            var spl = Button(view, "_myCheckButtonSpl");
            data.InAutoMixerValues[0].Value = true;
            data.InDuckerMixerValues[1].Value = true;
            // Input 0 is auto-mixed, input 1 is on the ducker list and the ANC router is at 6; SPL
            // is enabled at once.
            data.InAncRouter.Value = 6;
            Assert.True(spl.Enabled);
            Click(view, Button(view, "_myCheckButtonList", 1));
            Click(view, Button(view, "_myCheckButtonList", 6));
            Click(view, Button(view, "_danteInBtnList", 1));

            // The ducker and SPL take inputs 1 and 6 and Dante 1 off, and lock input 1 and Dante
            // 1.
            Click(view, ducker);
            Click(view, spl);
            Assert.False(data.MixerValues[1].Value);
            Assert.False(data.MixerValues[6].Value);
            Assert.False(data.DanteMixerValues[1].Value);
            Assert.False(Button(view, "_myCheckButtonList", 1).Enabled);
            Assert.False(Button(view, "_danteInBtnList", 1).Enabled);

            // Bypass clears the ducker, turns Dante 1 back on and re-enables input 1.
            data.ByPass.Value = true;
            Assert.False(data.DuckerMixerValues.Value);
            Assert.True(data.DanteMixerValues[1].Value);
            Assert.True(Button(view, "_myCheckButtonList", 1).Enabled);
        }

        [Fact]
        public void DanteInputsPastTheLocalCountAreGivenBack()
        {
            AssertSplGivesBackDanteInputsPastTheLocalCount<AnsMixerView, InAnsMixerViewData>("_danteInBtnList", "_myCheckButtonSpl");
        }

        [Fact]
        public void TheDuckerPutsAutoMixedInputsOntoAnsOnAModuleWithAnAutoMixer()
        {
            var module = FileModule();
            module.IsHaveAutoMixer = true;
            var view = View<AnsMixerView>(module, typeof(InAnsMixerViewData));
            var data = (InAnsMixerViewData)view.ViewData;
            data.InAutoMixerValues[3].Value = true;

            // Here the ducker turns auto-mixed input 3 on and locks it, where the AEC and AFC
            // views take such inputs off. Input 2, which is not auto-mixed, stays off.
            data.DuckerMixerValues.Value = true;
            Assert.True(data.MixerValues[3].Value);
            Assert.False(Button(view, "_myCheckButtonList", 3).Enabled);
            Assert.False(data.MixerValues[2].Value);
        }

        [Fact]
        public void LevelListRunsFrom6To30AndFollowsTheModel()
        {
            var view = View<AnsMixerView>();
            var data = (InAnsMixerViewData)view.ViewData;
            var level = Field<ComboFormBox>(view, "_comboBoxLevel");
            // The item values are boxed shorts, so the expected array casts to short; a boxed int
            // would not be equal.
            Assert.Equal(new object[] { (short)6, (short)12, (short)18, (short)24, (short)30 },
                level.DataSource.ConvertAll(i => i.Value));

            // The dB labels map to their numbers: 24dB stores 24, and 12 shows 12dB.
            Pick(level, "24dB");
            Assert.Equal(24, data.AnsLevel.Value);
            data.AnsLevel.Value = 12;
            Assert.Equal("12dB", level.MyText);
        }
    }
}
