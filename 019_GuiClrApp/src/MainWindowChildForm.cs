/*
 * Child windows of the main window. Each instance joins a static list when constructed and leaves
 * it when disposed. Show restores the form, owns it to the active main window and shows it. The
 * generic subclass keeps at most one live instance per form type, created on demand and forgotten
 * when it closes or is disposed.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using GuiClr.Directory;
using GuiClr.Controls;

namespace GuiClr.App {
    public class MainWindowChildForm : WindowsFormsWindow {
        public MainWindowChildForm() {
            ms_formList.Add(this);
            // Showing the form does not activate it, so focus stays where it was.
            ShowActivated = false;
        }

        protected override void Dispose(bool bDisposing) {
            m_bDisposed = true;

            if (bDisposing) {
                ms_formList.Remove(this);
            }
            base.Dispose(bDisposing);
        }

        public void Show() {
            // A minimized form is restored even if it is already visible. Only after that does the
            // visibility check skip re-owning and re-showing.
            if (WindowState == WindowState.Minimized) {
                WindowState = WindowState.Normal;
            }
            if (Visible) {
                return;
            }
            Owner = Window.GetWindow(GuiManager.Instance.ActiveWindow.UI);
            base.Show();
        }

        public static IEnumerable<MainWindowChildForm> FormList {
            get { return ms_formList; }
        }

        static List<MainWindowChildForm> ms_formList = new List<MainWindowChildForm>();

        private const int WM_CLOSE = 0x10;
        private const int WM_DESTROY = 0x2;
        private const int WM_NCDESTROY = 0x82;
        private bool m_bDisposed;
    }

    public class SingletonMainWindowChildForm<TypeT> : MainWindowChildForm where TypeT : MainWindowChildForm {
        public SingletonMainWindowChildForm() { }

        protected override void Dispose(bool bDisposing) {
            if (bDisposing && ms_instance == this) {
                ms_instance = default(TypeT);
            }
            base.Dispose(bDisposing);
        }

        public static TypeT ShowInstance() {
            CreateInstance();
            ms_instance.Show();
            return ms_instance;
        }

        public static TypeT CreateInstance() {
            if (ms_instance == null) {
                // Needs TypeT to have a public parameterless constructor. The Closed handler
                // clears the instance so the next call builds a fresh form.
                ms_instance = Activator.CreateInstance<TypeT>();
                ms_instance.Closed += OnInstanceClosed_;
            }

            return ms_instance;
        }

        public static TypeT Instance {
            get { return ms_instance; }
        }

        private static void OnInstanceClosed_(object sender, EventArgs e) {
            ms_instance = default(TypeT);
        }

        static TypeT ms_instance;
    }
}
