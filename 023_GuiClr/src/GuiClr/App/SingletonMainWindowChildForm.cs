/*
 * Keeps one shared form per TypeT through static methods. CreateInstance builds the form lazily
 * through TypeT's parameterless constructor, and ShowInstance also un-minimizes and shows it.
 * Closing the form clears the static field, so the next call creates a new one. Because the class
 * is generic, each TypeT gets its own static instance field.
 */
using System;
using System.Windows.Forms;

namespace GuiClr.App
{
    public class SingletonMainWindowChildForm<TypeT> : MainWindowChildForm
        where TypeT : MainWindowChildForm
    {
        public static TypeT Instance
        {
            get { return ms_pInstance; }
        }

        public SingletonMainWindowChildForm()
            : base()
        {}


        static public TypeT ShowInstance()
        {
            CreateInstance();

            if (ms_pInstance.WindowState == FormWindowState.Minimized)
            {
                ms_pInstance.WindowState = FormWindowState.Normal;
            }

            ms_pInstance.Show();
            return ms_pInstance;
        }

        static public TypeT CreateInstance()
        {
            if (ms_pInstance == null)
            {
                ms_pInstance = Activator.CreateInstance<TypeT>();
                ms_pInstance.Closed += OnInstanceClosed_;
            }
            return ms_pInstance;
        }

        private static void OnInstanceClosed_(object sender, EventArgs e)
        {
            ms_pInstance = default(TypeT);
        }

        static TypeT ms_pInstance;
    }
}
