using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ixdenex.app;
using Ixdenex.app.Lib;
using Ixdenex.app.Service;
using Ixdenex.bas.Configuration;
using Ixdenex.bas.Manager;
using Ixdenex.bas.NetData;
using Ixdenex.gui;
using Ixdenex.gui.Lib;
using Ixdenex.gui.UserControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ixdenex.Tests
{
    /// <summary>
    /// Starts each test from the program's own start: module settings, device, rights and a fresh
    /// set of view data.
    /// </summary>
    public abstract class ViewFixture : IDisposable
    {
        private readonly List<Control> _opened = new List<Control>();

        protected ViewFixture()
        {
            var viewDatas = (IDictionary)typeof(ViewDataService)
                .GetField("ViewDatas", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            viewDatas.Clear();
            Win32.LockControl = false;
        }

        /// <summary>
        /// The main window as the start makes it, and its three views.
        /// </summary>
        protected Form MainWindow()
        {
            var window = Program.CreateMainWindow();
            _opened.Add(window);
            return window;
        }

        protected T View<T>() where T : BaseView
        {
            return MainWindow().Controls[0].Controls.OfType<T>().Single();
        }

        /// <summary>
        /// A view bound as the start binds it, for a module given here rather than by the file.
        /// </summary>
        protected T View<T>(ModuleInfo module, Type viewDataType) where T : BaseView, new()
        {
            DevManager.CurrentVertex = new Vertex();
            Win32.IsAdmin = true;
            BasicConfig.ModuleConfig = new ModuleConfig { ModuleInfo = module };
            var view = new T();
            _opened.Add(view);
            view.SetView(view.ViewType);
            view.ChangeLanguage();
            view.ViewData = ViewDataService.GetViewData(viewDataType);
            return view;
        }

        /// <summary>
        /// The module that the shipped settings file describes.
        /// </summary>
        protected static ModuleInfo FileModule()
        {
            BasicConfig.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Program.ModuleSettingsFile));
            return BasicConfig.ModuleInfo;
        }

        protected static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        protected static MixButton Button(BaseView view, string list, int index)
        {
            return Field<List<MixButton>>(view, list)[index];
        }

        protected static MixButton Button(BaseView view, string name)
        {
            return Field<MixButton>(view, name);
        }

        /// <summary>
        /// A left click at a point, through the view's own mouse-down handling.
        /// </summary>
        protected static void ClickAt(Control view, Point point)
        {
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0) });
        }

        protected static void Click(BaseView view, MixButton button)
        {
            ClickAt(view, new Point(button.MixRect.X + button.MixRect.Width / 2, button.MixRect.Y + button.MixRect.Height / 2));
        }

        /// <summary>
        /// A click flips a button's value, and does nothing while the controls are locked, without
        /// administrator rights, or on a disabled button.
        /// </summary>
        protected static void AssertClicks(BaseView view, MixButton button, NotifyValue<bool> value,
            MixButton disabled, NotifyValue<bool> disabledValue)
        {
            Click(view, button);
            Assert.True(value.Value);
            Win32.LockControl = true;
            Click(view, button);
            Win32.LockControl = false;
            Win32.IsAdmin = false;
            Click(view, button);
            Win32.IsAdmin = true;
            Assert.True(value.Value);
            Click(view, button);
            Assert.False(value.Value);

            Assert.False(disabled.Enabled);
            Click(view, disabled);
            Assert.False(disabledValue.Value);
        }

        /// <summary>
        /// Opens a level list as a user does and picks the item of that name.
        /// </summary>
        protected static void Pick(ComboFormBox box, string name)
        {
            ClickAt(box, new Point(5, 5));
            Field<ContextMenuStrip>(box, "_itemList").Items.Cast<ToolStripItem>().Single(i => i.Text == name).PerformClick();
        }

        protected static bool SentToDevice()
        {
            var sent = DevManager.CurrentVertex.IsSendToDevice;
            DevManager.CurrentVertex.IsSendToDevice = false;
            return sent;
        }

        public void Dispose()
        {
            _opened.ForEach(c => c.Dispose());
            Win32.LockControl = false;
            Win32.IsAdmin = true;
        }
    }
}
