/*
 * Runs a license-plate search tab. LicencePlateString and Confidence are bound to the UI and
 * passed, with the checked devices and the time range, to StartLprSearch. An error from the search
 * controller sets ErrorText to an incomplete-results warning, and each new search clears that text
 * first. The constructor sets ascending plate-time sort, event-time seeking, and raw video in the
 * image panel.
 */
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.ImagePanel;
using GuiClr.SavedViews;
using GuiClr.Utils;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using EagleClr;
using Localization = EagleClr.Localization;
using EagleCs;

namespace GuiClr.Search
{
  public class LprSearchPanel : SearchPanel
  {
    protected LprSearchPanelUI m_ui;
    /// <summary>
    /// Confidence starts at 0.5 until the user changes it.
    /// </summary>
    private float m_confidence = 0.5f;
    private string m_searchString = "";

    public LprSearchPanel(TimeRange? selection = null) : base(selection)
    {
      Text = Localization.GetString("SearchPanelLprTitle");
      SearchContext = ExportEntryPoint.LprSearch;
      Category = DataTrackingCategories.LicensePlate;

      m_ui = new LprSearchPanelUI();
      m_ui.DataContext = this;

      m_searchVC.Error += HandleError_;

      // default is "Descending" ; force "Ascending"
      m_searchVC.SetSort(SearchSort.LprTimeAscend, false);

      m_setTimeType = SetTimeType.EventTime;

      // The cast passes null through, but throws if GetImagePanel_ returns an IImagePanel of
      // another concrete type.
      var imagePanel = (ImagePanel.ImagePanel)GetImagePanel_();
      if (imagePanel != null)
      {
        imagePanel.PostCodingProcessingEnabled = false; // video in search details should be raw
      }
    }

    public string LicencePlateString
    {
      get
      {
        return m_searchString;
      }
      set
      {
        SetValue_(ref m_searchString, value, () => LicencePlateString);
      }
    }

    public float Confidence
    {
      get
      {
        return m_confidence;
      }
      set
      {
        SetValue_(ref m_confidence, value, () => Confidence);
      }
    }
    public override FrameworkElement TabContent { get { return m_ui; } }

    protected override void OnSearch_()
    {
      // With no checked devices nothing is started and any earlier error text stays.
      if (CheckedObjects == null || CheckedObjects.Count == 0) // if no devices selected then return - done
      { return; }

      var devices = new List<DeviceGid>();
      foreach (var device in CheckedObjects)
      {
        // Only entries of type Device are sent to the search.
        if (device.Type == GidType.Device)
          devices.Add(device as DeviceGid);
      }

      ErrorText = null;
      m_searchVC.StartLprSearch(devices, m_searchString, Confidence, TimeRange.StartTime, TimeRange.EndTime);
    }

    protected override void OnGlobalSyncChanged_(bool bIsGloballySynced)
    {
      base.OnGlobalSyncChanged_(bIsGloballySynced);
      var imagePanel = GetImagePanel_();
      if (imagePanel != null)
      {
        imagePanel.PlaybackChanged();
      }
    }

    void HandleError_(EagleClr.Uuid id, int err)
    {
      // Neither the id nor the error code is used; every error shows the same warning.
      ErrorText = Localization.GetString("SearchResultIncompleteWarning");
    }

  }
}
