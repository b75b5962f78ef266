/*
 * Describes a setup page shown as a modal dialog, holding its title, icon, group and availability
 * handler. Create builds a new T, passes it the selected object, shows it modally with the given
 * title, disposes it once the dialog returns, and returns null.
 */
using System.Windows.Media;
using GuiClr.Client.SetupWindows;

using System;

namespace GuiClr.Setup
{
    public class SetupPageInfo<T> : ISetupPageInfo
        where T : SetupPage
    {
        private string m_title;

        private string m_group;

        private SetupAvailabilityHandler m_availabilityHandler;

        public SetupPageInfo(string title, DrawingGroup vector, string group, SetupAvailabilityHandler handler)
        {
            this.m_title = title;
            this.Vector = vector;
            this.m_group = group;
            this.m_availabilityHandler = handler;
        }

        public string Title
        {
            get {
                return this.m_title;
            }
        }

        public DrawingGroup Vector
        {
            get;
            private set;
        }

        public string Group
        {
            get {
                return this.m_group;
            }
        }

        public SetupAvailabilityHandler AvailabilityHandler
        {
            get {
                return this.m_availabilityHandler;
            }
        }
        
        public bool IsNewFeature { get; set; }

        public object Create(ref SetupCreationInfo setupInfo)
        {
            // Activator.CreateInstance<T> needs a public parameterless constructor on T and throws
            // if T is abstract. The page is disposed right after ShowModal returns, so the caller
            // gets no instance back.
            SetupPage setup = (SetupPage)Activator.CreateInstance<T>();
            setup.SelectedObject = setupInfo.selectedObject;

            GuiClr.Controls.DialogManager.ShowModal(setup, setupInfo.title);
            setup.Dispose();
            return null;
        }
    }
}
