/*
 * Replaces CEF's native context menu with a styled WPF ContextMenu, built on the UI dispatcher
 * from CEF's menu model, and adds a save-image entry when an image is right-clicked.
 * OnBeforeContextMenu records the image URL and appends the custom item. RunContextMenu copies the
 * model's entries and turns each into a MenuItem whose command comes from LoadContextMenuCommand.
 * Closing the menu cancels CEF's callback, and dismissal clears the menu from the browser.
 * SaveFileFromWebProxy does the saving by asking for a path, downloading the image and writing its
 * bytes.
 */
namespace GuiClr.Controls.Web
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    using CefSharp;

    using CefSharp.Wpf;

    using EagleClr;

    using EagleCs;

    using GuiClr.WpfBase.Dialogs;

    using Localization = EagleClr.Localization;

    public class MenuHandler : IContextMenuHandler
    {
        /// <summary>
        /// The default setup saves with a jpg extension, a filter of JPEG, PNG, GIF and all files,
        /// and a localized default file name.
        /// </summary>
        public MenuHandler() : this(new SaveFileFromWebProxy("jpg", FilterBuilder.Build(
                                new[] { FileFilter.Jpeg, FileFilter.Png, FileFilter.Gif, FileFilter.All }),
                                (string)Localization.GetString("WebBrowserImageSaveDefaultFileName"))) { }

        public MenuHandler(ISaveFileFromWebProxy saveFileDialog)
        {
            m_saveFile = saveFileDialog;
        }

        public void OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model)
        {
            // Only image right-clicks get the extra item. The URL kept here is what the save
            // command downloads later, and it stays until the next image right-click replaces it.
            if (parameters.MediaType == ContextMenuMediaType.Image)
            {
                m_imageUrl = parameters.SourceUrl;
                model.AddItem(CefMenuCommand.CustomFirst, (string)Localization.GetString("WebBrowserContextMenuSaveImage"));
            }
        }

        public bool OnContextMenuCommand(IWebBrowser browserControl,
            IBrowser browser, IFrame frame,
            IContextMenuParams parameters,
            CefMenuCommand commandId,
            CefEventFlags eventFlags)
        {
            // Returning false leaves any command reported here to CEF. Items in the WPF menu run
            // the commands built by LoadContextMenuCommand instead.
            return false;
        }

        public void OnContextMenuDismissed(IWebBrowser browserControl, IBrowser browser, IFrame frame)
        {
            // A WPF control's property may only be set on its dispatcher thread, so the reset is
            // marshalled there.
            var webBrowser = (ChromiumWebBrowser)browserControl;
            webBrowser.Dispatcher.Invoke(() =>
            {
                webBrowser.ContextMenu = null;
            });
        }

        public bool RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback)
        {
            var webBrowser = (ChromiumWebBrowser)browserControl;
            // The model is read into a list on the calling thread before the dispatcher hop, so
            // the UI lambda works only with the copied label, id and enabled tuples.
            var menuItems = GetMenuItems_(model).ToList();
            webBrowser.Dispatcher.Invoke(() =>
            {
                var menu = new ContextMenu { IsOpen = true };
                var dictionaryResource = menu.FindResource("DropMenuStyle");
                menu.Style = (Style)dictionaryResource;

                // Closing the menu by any means cancels CEF's menu callback once. The handler
                // unhooks itself first and skips a callback that is already disposed.
                void handler(object s, RoutedEventArgs e)
                {
                    menu.Closed -= handler;
                    if (!callback.IsDisposed)
                    {
                        callback.Cancel();
                    }
                }
                menu.Closed += handler;

                foreach (var menuEntry in menuItems)
                {
                    var header = menuEntry.Item1;
                    var commandId = menuEntry.Item2;
                    var isEnabled = menuEntry.Item3;
                    // A styled separator is created for every entry, but it is added only for
                    // CEF's own separators, which come as entries with no command id and a blank
                    // label, and before the save-image item.
                    var separator = new Separator();
                    var menuStyle = (Style)separator.FindResource("DropMenuSeparatorStyle");
                    separator.Style = menuStyle;
                    if (commandId == CefMenuCommand.NotFound && string.IsNullOrWhiteSpace(header))
                    {
                        menu.Items.Add(separator);
                        continue;
                    }

                    // The save-image item is appended last by OnBeforeContextMenu, so this
                    // separator sets it apart from CEF's entries.
                    if (commandId == CefMenuCommand.CustomFirst)
                    {
                        menu.Items.Add(separator);
                    }
                    // & denotes accelerator key
                    var menuItem = new MenuItem
                    {
                        Header = header.Replace("&", ""),
                        IsEnabled = isEnabled,
                        Command = LoadContextMenuCommand(browser, commandId)
                    };

                    menu.Items.Add(menuItem);
                }

                webBrowser.ContextMenu = menu;
            });

            // Returning true tells CEF that this handler shows the menu. The callback is settled
            // later by the Closed handler.
            return true;
        }

        /// <summary>
        /// Each command captures the browser and the id, and ids not listed in the switch do
        /// nothing when executed. The save case reads m_imageUrl when it runs, so it uses the most
        /// recently recorded image URL.
        /// </summary>
        public ICommand LoadContextMenuCommand(IBrowser browser, CefMenuCommand commandId)
        {
            return new Command(() =>
            {
                switch (commandId)
                {
                    case CefMenuCommand.Back:
                        browser.GoBack();
                        break;

                    case CefMenuCommand.Forward:
                        browser.GoForward();
                        break;

                    case CefMenuCommand.Cut:
                        browser.FocusedFrame.Cut();
                        break;

                    case CefMenuCommand.Copy:
                        browser.FocusedFrame.Copy();
                        break;

                    case CefMenuCommand.Paste:
                        browser.FocusedFrame.Paste();
                        break;

                    case CefMenuCommand.Print:
                        browser.GetHost().Print();
                        break;

                    case CefMenuCommand.Undo:
                        browser.FocusedFrame.Undo();
                        break;

                    case CefMenuCommand.SelectAll:
                        browser.FocusedFrame.SelectAll();
                        break;

                    case CefMenuCommand.Redo:
                        browser.FocusedFrame.Redo();
                        break;

                    case CefMenuCommand.Reload:
                        browser.Reload();
                        break;

                    case CefMenuCommand.ViewSource:
                        browser.FocusedFrame.ViewSource();
                        break;

                    case CefMenuCommand.CustomFirst:
                        // The two strings are localization keys for the download-failure and
                        // write-failure messages.
                        m_saveFile.SaveFile(m_imageUrl, "WebBrowserImageGenerateFailed", "WebBrowserImageSaveFailed");
                        break;
                }
            });
        }

        /// <summary>
        /// Lazy iterator over the model by index, yielding each entry's label, command id and
        /// enabled state in menu order.
        /// </summary>
        private static IEnumerable<Tuple<string, CefMenuCommand, bool>> GetMenuItems_(IMenuModel model)
        {
            // Add a context menu item for each item in the standard cef context menu
            for (var i = 0; i < model.Count; i++)
            {
                var header = model.GetLabelAt(i);
                var commandId = model.GetCommandIdAt(i);
                var isEnabled = model.IsEnabledAt(i);
                yield return Tuple.Create(header, commandId, isEnabled);
            }
        }
        /// <summary>
        /// Set by OnBeforeContextMenu and read by the save command; it stays empty until an image
        /// is right-clicked.
        /// </summary>
        private string m_imageUrl = "";

        private static Logger ms_loggerBase = new Logger("GuiClr.Controls.Web.MenuHandler");
        private ISaveFileFromWebProxy m_saveFile;
    }
}

namespace GuiClr.WpfBase.Dialogs
{
    using System;
    using System.IO;
    using System.Net;
    using EagleClr;
    using GuiClr.Controls;

    /// <summary>
    /// ISaveFileFromWebProxy through a save-file dialog with the given extension, filter and
    /// default name; the download or write failing is reported in a message box.
    /// </summary>
    public class SaveFileFromWebProxy : ISaveFileFromWebProxy
    {
        private readonly string m_defaultExt;
        private readonly string m_filter;
        private readonly string m_defaultFileName;

        public SaveFileFromWebProxy(string defaultExt, string filter, string defaultFileName)
        {
            m_defaultExt = defaultExt;
            m_filter = filter;
            m_defaultFileName = defaultFileName;
        }

        /// <summary>
        /// A dialog result other than true, whether cancel or no result, ends the call before any
        /// download. The whole resource is downloaded into memory before the write starts, so a
        /// failed download writes nothing. Exception types other than those caught here propagate
        /// to the caller.
        /// </summary>
        public void SaveFile(string url, string generateFailedKey, string saveFailedKey)
        {
            var dialog = new SaveFileDialogProxy { DefaultExt = m_defaultExt, Filter = m_filter, FileName = m_defaultFileName };
            if (dialog.ShowDialog() != true)
                return;

            byte[] data;
            try
            {
                using (var client = new WebClient())
                    data = client.DownloadData(url);
            }
            catch (Exception e) when (e is WebException || e is ArgumentException || e is NotSupportedException)
            {
                DialogManager.ShowModalMessageBox((string)Localization.GetString(generateFailedKey), null, DialogManager.Buttons.Ok, DialogManager.Icon.Error);
                return;
            }

            try
            {
                File.WriteAllBytes(dialog.FileName, data);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                DialogManager.ShowModalMessageBox((string)Localization.GetString(saveFailedKey), null, DialogManager.Buttons.Ok, DialogManager.Icon.Error);
            }
        }
    }
}
