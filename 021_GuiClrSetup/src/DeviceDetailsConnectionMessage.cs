/*
 * Holds one connection message's title, text, image and integer failover level in settable
 * properties that the constructor fills together.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace GuiClr.Setup
{
    public class DeviceDetailsConnectionMessage
    {
        /// <summary>
        /// Assigns each argument as given, with no checks, so a null title, message or image simply
        /// stays null.
        /// </summary>
        public DeviceDetailsConnectionMessage(String title, String message, int failoverLevel, ImageSource image)
        {
            Title = title;
            Message = message;
            Image = image;
            FailoverLevel = failoverLevel;
        }

        public String Title
        {
            get;
            set;
        }
        public String Message
        {
            get;
            set;
        }
        public ImageSource Image
        {
            get;
            set;
        }
        public int FailoverLevel
        {
            get;
            set;
        }
    }
}
