/*
 * Checks the window Program builds and behaviour the three views share. It covers view order,
 * shared data and widths for the settings file, and texts read from the resources. It also covers
 * background colour from SysConfig, the close box, handler counts across rebinding and closing,
 * and the layout for a smaller module.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixdenex.app.Configuration.DeviceConfig;
using Ixdenex.app.Properties;
using Ixdenex.app.Service;
using Ixdenex.app.View.SimpleView;
using Ixdenex.bas.Configuration;
using Ixdenex.gui;
using Ixdenex.gui.UserControls;
using Xunit;

namespace Ixdenex.Tests
{
    public class StartTests : ViewFixture
    {
        [Fact]
        public void TheMainWindowShowsTheThreeViewsBoundAndLaidOutForTheModule()
        {
            // The window's first control is the flow panel, whose children are the views in
            // AddView order.
            var views = MainWindow().Controls[0].Controls.Cast<BaseView>().ToList();

            Assert.Equal(new[] { typeof(AecMixView), typeof(AfcMixerView), typeof(AnsMixerView) },
                views.Select(v => v.GetType()));
            // The view holds the same instance a new ViewDataService lookup returns, because the
            // service keeps one object per type.
            Assert.Same(ViewDataService.GetViewData(typeof(AecViewData)), views[0].ViewData);
            Assert.Same(ViewDataService.GetViewData(typeof(InAfcMixerViewData)), views[1].ViewData);
            Assert.Same(ViewDataService.GetViewData(typeof(InAnsMixerViewData)), views[2].ViewData);
            // The settings file gives 16 inputs, and the widths asserted below belong to that
            // module.
            Assert.Equal(16, BasicConfig.ModuleInfo.InChnnNum);
            Assert.Equal(new[] { 858, 605, 623 }, views.Select(v => v.Width));
        }

        [Fact]
        public void ChangeLanguageTakesTheTextsFromTheResources()
        {
            var views = MainWindow().Controls[0].Controls;
            var aec = (AecMixView)views[0];
            var afc = (AfcMixerView)views[1];
            var ans = (AnsMixerView)views[2];

            Assert.Equal(new[] { Resources.AECView_Text, Resources.InAFCMixerView_Text, Resources.InANSMixerView_Text },
                new[] { aec.Title, afc.Title, ans.Title });
            Assert.Equal(Resources.Dante_Remote_IN_Text, Field<Label>(aec, "label_DanteRInput").Text);
            Assert.Equal(Resources.Local_OUT_Text, Field<Label>(ans, "_labelOutput").Text);
            Assert.Equal(Resources.AECView_Ducker, Button(aec, "_checkedButtonList", 17).MyText);
            Assert.Equal(Resources.TEL_Title, Button(afc, "checkedButton_TEL").MyText);
            Assert.Equal(Resources.AECView_SPL, Button(ans, "_myCheckButtonSpl").MyText);
            // The level lists split comma-separated resource texts. The ANS list drops the first
            // entry of the AEC ANS text.
            Assert.Equal(Resources.InAECView_AECLevel.Split(','),
                Field<ComboFormBox>(aec, "comboBox_level").DataSource.Select(i => i.Name));
            Assert.Equal(Resources.InAfcView_level.Split(','),
                Field<ComboFormBox>(afc, "_comboBoxLevel").DataSource.Select(i => i.Name));
            Assert.Equal(Resources.InAECView_ANSLevel.Split(',').Skip(1),
                Field<ComboFormBox>(ans, "_comboBoxLevel").DataSource.Select(i => i.Name));
        }

        [Fact]
        public void SetViewColoursTheViewsFromTheSetting()
        {
            var views = MainWindow().Controls[0].Controls.Cast<BaseView>().ToList();
            var setting = SysConfig.InViewColor;
            SysConfig.InViewColor = "#203040";
            try
            {
                views.ForEach(v => v.SetView(v.ViewType));
            }
            finally
            {
                // The setting is restored in finally, so other tests see the original value even
                // if SetView throws.
                SysConfig.InViewColor = setting;
            }
            // The colours are compared through ToArgb, which checks only the channel values and
            // ignores how each Color was made.
            Assert.All(views, v => Assert.Equal(Color.FromArgb(0x20, 0x30, 0x40).ToArgb(), v.BackColor.ToArgb()));
        }

        [Fact]
        public void TheCloseBoxDisposesTheViewAndUnbindsIt()
        {
            var views = MainWindow().Controls[0];
            var aec = (AecMixView)views.Controls[0];
            var afc = (AfcMixerView)views.Controls[1];
            var ans = (AnsMixerView)views.Controls[2];
            Assert.True(aec.IsShowCloseBox);
            Assert.False(ans.IsShowCloseBox);

            // Points 9 pixels in from the top-right corner fall inside the 18-pixel close square.
            // AEC and AFC close, and ANS, which shows no close box, remains the only view.
            ClickAt(aec, new Point(aec.Width - 9, 9));
            ClickAt(afc, new Point(afc.Width - 9, 9));
            Assert.True(aec.IsDisposed);
            Assert.True(afc.IsDisposed);
            Assert.Equal(new Control[] { ans }, views.Controls.Cast<Control>());

            // After AFC closes, a change to its old data must send nothing.
            SentToDevice();
            ((InAfcMixerViewData)afc.ViewData).InDuckerMixerValues[0].Value = true;
            Assert.False(SentToDevice());
        }

        [Fact]
        public void RebindingOrClosingLeavesNoHandlerTwiceOrBehind()
        {
            // For each view, binding the same data again keeps the handler count unchanged.
            // Switching to another instance and then to null removes every handler, binding back
            // restores the count, and ViewDispose removes them all again.
            foreach (var view in MainWindow().Controls[0].Controls.Cast<BaseView>().ToList())
            {
                var data = view.ViewData;
                var bound = Handlers(data);
                view.ViewData = data;
                Assert.Equal(bound, Handlers(data));

                view.ViewData = (IViewData)System.Activator.CreateInstance(data.GetType());
                view.ViewData = null;
                Assert.Equal(0, Handlers(data));
                view.ViewData = data;
                Assert.Equal(bound, Handlers(data));

                view.ViewDispose();
                Assert.Equal(0, Handlers(data));
            }
        }

        [Fact]
        public void TheLayoutFollowsTheModule()
        {
            var aec = View<AecMixView>(FileModule(), typeof(AecViewData));
            // For the full module from the file, the Dante input label, USB, TEL and input index
            // 17 are all shown.
            Assert.Equal(new Rectangle(60, 41, 40, 25), Button(aec, "_checkedButtonList", 8).MixRect);
            Assert.True(Field<Label>(aec, "label_DanteInput").Visible);
            Assert.True(new[] { "checkedButton_USB", "checkedButton_TEL" }.All(b => Button(aec, b).Visible));
            Assert.True(Button(aec, "_checkedButtonList", 17).Visible);

            // This module has 8 in, 8 out, one DSP, IsUnNormal set, and no USB, TEL, ducker or
            // SPL. All three views shrink, and the Dante labels, channels past 8 and those
            // optional buttons are hidden.
            var module = FileModule();
            module.InChnnNum = 8;
            module.OutChnnNum = 8;
            module.IsHaveDoubleDsp = false;
            module.IsUnNormal = true;
            module.IsHaveUSB = module.IsHaveTEL = module.IsHaveDuck = module.IsHaveSPL = false;
            var ans = View<AnsMixerView>(module, typeof(InAnsMixerViewData));
            var afc = View<AfcMixerView>(module, typeof(InAfcMixerViewData));
            aec = View<AecMixView>(module, typeof(AecViewData));

            Assert.Equal(new[] { 507, 371, 389 }, new BaseView[] { aec, afc, ans }.Select(v => v.Width));
            Assert.Equal(new Rectangle(12, 41, 88, 25), Button(afc, "_mixButtonList", 0).MixRect);
            Assert.False(Field<Label>(ans, "_labelDanteInput").Visible);
            Assert.DoesNotContain(new[] { "label_DanteInput", "label_DanteOutput" }, l => Field<Label>(afc, l).Visible);
            Assert.False(Button(afc, "_mixButtonList", 4).Visible);
            // ANS button 8 is labelled 5, so the labels are not simply the index plus one for this
            // module.
            Assert.Equal("5", Button(ans, "_myCheckButtonList", 8).MyText);
            Assert.False(Button(aec, "_checkedOutButtonList", 5).Visible);
            Assert.DoesNotContain(new[] { "checkedButton_USB", "checkedButton_TEL", "checkedButton_Ducker", "checkedButton_SPL" },
                b => Button(afc, b).Visible);
        }
    }
}
