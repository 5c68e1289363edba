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
using Ixdenex.app.View.SimpleView;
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

        /// <summary>
        /// On a module with more Dante than local inputs, SPL takes a Dante input that is its source
        /// off the mix, and gives it back when it goes off.
        /// </summary>
        protected void AssertSplGivesBackDanteInputsPastTheLocalCount<TView, TData>(string danteList, string spl)
            where TView : BaseView, new() where TData : InMixerViewData
        {
            var module = FileModule();
            module.InChnnNum = 8;
            var view = View<TView>(module, typeof(TData));
            var data = (TData)view.ViewData;
            var dante = Button(view, danteList, 10);
            data.InAncMixerValues[10].Value = true;
            Click(view, dante);

            Click(view, Button(view, spl));
            Assert.False(dante.Enabled);
            Click(view, Button(view, spl));
            Assert.True(dante.Enabled);
            Assert.True(data.DanteMixerValues[10].Value);
        }

        /// <summary>
        /// How many handlers the values of a data object hold, its arrays and lists included.
        /// </summary>
        protected static int Handlers(object data)
        {
            if (data is IEnumerable items)
            {
                return items.Cast<object>().Sum(Handlers);
            }
            var type = data.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(NotifyValue<>))
            {
                var handlers = (Delegate)type.GetField("PropertyChanged", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(data);
                return handlers?.GetInvocationList().Length ?? 0;
            }
            return type.GetProperties().Sum(p => Handlers(p.GetValue(data)));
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
