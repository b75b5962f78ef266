using System;
using System.Text;
using System.Drawing;
using System.Reflection;

namespace GuiClr.Client.SetupWindows
{
    // Summary:
    //     The GenericSetupPageInformation template, used to create a pointer to a page.

    class GenericSetupPageInformation<TypeT> : ISetupPageInformation where TypeT : SetupPage
    {
        // Summary:
        //     By default always returns true.
        //
        // Parameters:
        //   info:
        //     The setup availability information
        //
        // Returns:
        //     true if this page is available to be used, false otherwise
        public virtual bool IsAvailable( ref SetupAvailabilityInfo_t info )
        {
            return true;
        }
        
        // Summary:
        //     Returns the string which will be the title of this page
        //
        // Returns:
        //     The title for the page
        public virtual string GetString()
        {
            // Calls TypeT's public static GetString through reflection. A missing method throws,
            // and a non-string result becomes empty.
            string pName = typeof( TypeT ).InvokeMember( "GetString", BindingFlags.InvokeMethod, null, null, new object[] { } ) as string;
            return pName == null ? "" : pName;
        }

        // Summary:
        //     Returns the description of this page.  This by default will return the empty
        //     string.
        //
        // Returns:
        //     The description of the page.
        public virtual string GetDescription()
        {
            return "";
        }

        // Summary:
        //     Returns the image that is to be displayed in the SetupWindowsForm, by default
        //     this is null.
        //
        // Returns:
        //     The image for this page.
        public virtual Image GetImage()
        {
            return null;
        }

        /// <summary>
        /// TypeT must have a public parameterless constructor for Activator to create it. The page
        /// title is set from GetString.
        /// </summary>
        public virtual SetupPage Create()
        {
            TypeT page = Activator.CreateInstance< TypeT >();
            page.Text = this.GetString();
            return page;
        }
    }

    /// <summary>
    /// Works like the generic information class, but forwards every query to the static members of
    /// GeneralDeviceSetupPage.
    /// </summary>
    class GeneralDeviceSetupPageInformation: ISetupPageInformation
    {
        public virtual bool IsAvailable( ref SetupAvailabilityInfo_t info )
        {
            return GeneralDeviceSetupPage.IsAvailable( ref info );
        }

        public virtual string GetString()
        {
            return GeneralDeviceSetupPage.GetString();
        }

        public virtual string GetDescription()
        {
            return GeneralDeviceSetupPage.GetDescription();
        }

        public virtual Image GetImage()
        {
            return GeneralDeviceSetupPage.GetImage();
        }

        public virtual SetupPage Create()
        {
            SetupPage page = new GeneralDeviceSetupPage();
            page.Text = this.GetString();
            return page;
        }
    }
}
