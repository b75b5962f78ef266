/*
 * Loads a map and lets the user save its image as a JPEG or PNG file. The constructor starts the
 * load. The MapLoaded handler detaches itself and then, on success, asks for a target path and
 * re-encodes the map's image data into the format chosen by the file extension. A failed load or a
 * failed save shows the same modal error box, and a save error is logged as well. Once the handler
 * has run, the map is disposed if it implements IDisposable.
 */
using System;
using System.IO;
using System.Windows.Media.Imaging;
using EagleClr;
using EagleCs;
using GuiClr.App;
using GuiClr.App.Enums;
using static GuiClr.Controls.DialogManager;
using GuiClr.WpfBase.Dialogs;
using GuiClr.WpfBase.Enums;

namespace GuiClr.Maps
{
    public class MapSaveImage
    {
        private IRalvibexLogger m_logger;
        private IMap m_loadingMap;
        private ISaveFileDialog m_saveFileDialogProxy;
        private IDialogService m_dialogService;

        public MapSaveImage(MapGid mapId, ISaveFileDialog saveFileDialog, IRalvibexLogger logger, IDialogService dialogService, IMap map = null)
        {
            m_dialogService = dialogService ?? throw new ArgumentNullException("IDialogService not provided.");
            m_saveFileDialogProxy = saveFileDialog ?? throw new ArgumentNullException("ISaveFileDialog not provided.");
            m_logger = logger ?? throw new ArgumentNullException("IRalvibexLogger not provided.");

            if (mapId == null)
            {
                throw new ArgumentNullException("Map Id not provided.");
            }

            // A caller-supplied IMap is used as given; without one, a new Map is built from the
            // same id that is then passed to Load.
            m_loadingMap = map ?? new Map(mapId);
            // The handler is attached before Load is called, so a MapLoaded raised while Load is
            // still running is not missed.
            m_loadingMap.MapLoaded += OnMapLoaded_;
            m_loadingMap.Load(mapId, false);
        }

        private void OnMapLoaded_(Error err)
        {
            // Detaching first means a later MapLoaded from the same map does not open the dialog
            // again or dispose the map a second time.
            m_loadingMap.MapLoaded -= OnMapLoaded_;

            if (err == Error.SUCCESS)
            {
                DownloadMapImage_();
            }
            else
            {
                m_dialogService.ShowModalMessageBox(
                    Localization.GetString("MapSaveFileDialogErrorMessage"),
                    Localization.GetString("MapSaveFileDialogTitle"),
                    Buttons.Ok,
                    Icon.Error
                );
            }

            (m_loadingMap as IDisposable)?.Dispose();
        }

        private void DownloadMapImage_()
        {
            m_saveFileDialogProxy.Filter = FilterBuilder.Build(FileFilter.Jpeg, FileFilter.Png);
            m_saveFileDialogProxy.Header = Localization.GetString("MapSaveFileDialogTitle");
            // The suggested file name is the loaded map's name.
            m_saveFileDialogProxy.FileName = m_loadingMap.Name;
            m_saveFileDialogProxy.ShowDialog();

            // DialogResult is nullable, so comparing with true treats both null and false as a
            // cancel.
            if (m_saveFileDialogProxy.DialogResult == true && !string.IsNullOrWhiteSpace(m_saveFileDialogProxy.FileName))
            {
                try
                {
                    using (var memoryStream = new MemoryStream())
                    {
                        m_loadingMap.ImageData.CopyTo(memoryStream);
                        // The copy leaves the stream positioned at its end. Rewinding to 0 lets
                        // BitmapImage read the image from the first byte.
                        memoryStream.Position = 0;

                        var imageSource = new BitmapImage();
                        imageSource.BeginInit();
                        imageSource.StreamSource = memoryStream;
                        // The encoders below are called inside this using block, so the memory
                        // stream is still open while they read the image.
                        imageSource.EndInit();

                        var fileSpec = m_saveFileDialogProxy.FileName;
                        // Matching is on the file extension, ignoring case. Any other ending
                        // writes no file but is still recorded below.
                        switch (Path.GetExtension(fileSpec).ToLowerInvariant())
                        {
                            case ".jpg":
                            case ".jpeg":
                                SaveFileAsJpeg_(imageSource);
                                break;

                            case ".png":
                                SaveFileAsPng_(imageSource);
                                break;
                        }

                        // The event is only recorded when nothing above has thrown.
                        GuiManager.Instance.DataTrackingFacade.RecordEvent(DataTrackingActions.Save, DataTrackingCategories.Map);
                    }
                }
                catch
                {
                    // Any exception from copying, decoding or writing ends up here. It is reported
                    // and logged, and not rethrown.
                    m_dialogService.ShowModalMessageBox(
                        Localization.GetString("MapSaveFileDialogErrorMessage"),
                        Localization.GetString("MapSaveFileDialogTitle"),
                        Buttons.Ok,
                        Icon.Error
                    );
                    m_logger.Error("Error Saving File");
                }
            }
        }

        private void SaveFileAsJpeg_(BitmapImage imageSource)
        {
            var encoder = new JpegBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(imageSource));
            // 100 is the top of the encoder's 1–100 quality range.
            encoder.QualityLevel = 100;

            // FileMode.Create replaces an existing file at the chosen path.
            using (var file = new FileStream(m_saveFileDialogProxy.FileName, FileMode.Create))
            {
                encoder.Save(file);
            }
        }

        private void SaveFileAsPng_(BitmapImage imageSource)
        {
            var encoder = new PngBitmapEncoder();
            // PNG is lossless, so unlike the JPEG path there is no quality level to set.
            encoder.Frames.Add(BitmapFrame.Create(imageSource));

            using (var file = new FileStream(m_saveFileDialogProxy.FileName, FileMode.Create))
            {
                encoder.Save(file);
            }
        }
    }
}
