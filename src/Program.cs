/*
 * Builds and runs the one window. Module settings are read from a file beside the executable.
 * Three mixer views are stacked top to bottom in a scrolling panel. Each view gets its own view
 * type, its language texts and the shared data object for its data type. CreateMainWindow returns
 * the form without running it, and Main hands that form to the message loop.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Ixdenex.app.Lib;
using Ixdenex.app.Service;
using Ixdenex.app.View.SimpleView;
using Ixdenex.bas.Configuration;
using Ixdenex.bas.Manager;
using Ixdenex.gui;

namespace Ixdenex.app
{
    public static class Program
    {
        public const string ModuleSettingsFile = "ModuleSettings.xml";

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(CreateMainWindow());
        }

        /// <summary>
        /// Loads the module settings and shows the three mixer views, bound to their data, in one
        /// window.
        /// </summary>
        public static Form CreateMainWindow()
        {
            // The path is rooted at the base directory rather than the working directory. A
            // missing file or bad XML throws here, before any view is built.
            BasicConfig.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ModuleSettingsFile));
            DevManager.CurrentVertex = new Vertex();
            // Stand-in for the full program's sign-in, which grants the user's rights.
            Win32.IsAdmin = true;

            // TopDown with WrapContents off keeps the views in a single column. AutoScroll adds
            // scroll bars once the column outgrows the window.
            var views = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                AutoScroll = true,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false
            };
            // The order here is the order the tests index the panel's children: AEC first, then
            // AFC, then ANS.
            AddView(views, new AecMixView(), typeof(AecViewData));
            AddView(views, new AfcMixerView(), typeof(InAfcMixerViewData));
            AddView(views, new AnsMixerView(), typeof(InAnsMixerViewData));

            var mainWindow = new Form { Text = "Mixer", Size = new System.Drawing.Size(1000, 760) };
            mainWindow.Controls.Add(views);
            return mainWindow;
        }

        /// <summary>
        /// The view's own type is passed back through SetView, then the texts are applied, then the
        /// data is bound. Because the data comes from ViewDataService, every caller asking for the
        /// same type gets the same instance.
        /// </summary>
        private static void AddView(FlowLayoutPanel views, BaseView view, Type viewDataType)
        {
            view.SetView(view.ViewType);
            view.ChangeLanguage();
            view.ViewData = ViewDataService.GetViewData(viewDataType);
            views.Controls.Add(view);
        }
    }
}
