using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using GuiClr.Controls;
using Telerik.Windows.Controls;

namespace GuiClr.Setup
{
#region LicenseViewerView
/// <summary>
/// Interaction logic for LicenseViewerView.xaml
/// </summary>
#endregion
public class LicenseViewerView : UserControl, IComponentConnector
{
    #region Private
    internal RadComboBox EditionTypesComboBox;
    internal AutoResizingGridViewColumn ProductKeys;
    internal AutoResizingGridViewColumn Sku;
    internal AutoResizingGridViewColumn Edition;
    internal AutoResizingGridViewColumn Camera;
    internal AutoResizingGridViewColumn FipsCamera;
    internal AutoResizingGridViewColumn Analytics;
    internal AutoResizingGridViewColumn FailoverChannels;
    internal AutoResizingGridViewColumn POS;
    internal AutoResizingGridViewColumn LPR;
    internal AutoResizingGridViewColumn OpenALPR;
    internal AutoResizingGridViewColumn FaceMatch;
    internal AutoResizingGridViewColumn WeaponDetection;
    internal AutoResizingGridViewColumn Integration;
    internal AutoResizingGridViewColumn LicenseId;
    internal AutoResizingGridViewColumn Expiry;
    internal AutoResizingGridViewColumn Renewal;
    internal AutoResizingGridViewColumn Version;
    private bool _contentLoaded;
    #endregion

    #region ctor

    #region LicenseViewerView
    public LicenseViewerView()
    {
        InitializeComponent();
    }
    #endregion
    #endregion

    #region InitializeComponent
    [DebuggerNonUserCode]
    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    public void InitializeComponent()
    {
        if (_contentLoaded) return;
        _contentLoaded = true;
        Uri resourceLocater = new Uri("/GuiClrSetupCs;component/licenseviewerview.xaml", UriKind.Relative);
        Application.LoadComponent(this, resourceLocater);
    }
    #endregion

    [DebuggerNonUserCode]
    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void IComponentConnector.Connect(int connectionId, object target)
    {
        switch (connectionId)
        {
            case 1:
                EditionTypesComboBox = (RadComboBox)target;
                break;
            case 2:
                ProductKeys = (AutoResizingGridViewColumn)target;
                break;
            case 3:
                Sku = (AutoResizingGridViewColumn)target;
                break;
            case 4:
                Edition = (AutoResizingGridViewColumn)target;
                break;
            case 5:
                Camera = (AutoResizingGridViewColumn)target;
                break;
            case 6:
                FipsCamera = (AutoResizingGridViewColumn)target;
                break;
            case 7:
                Analytics = (AutoResizingGridViewColumn)target;
                break;
            case 8:
                FailoverChannels = (AutoResizingGridViewColumn)target;
                break;
            case 9:
                POS = (AutoResizingGridViewColumn)target;
                break;
            case 10:
                LPR = (AutoResizingGridViewColumn)target;
                break;
            case 11:
                OpenALPR = (AutoResizingGridViewColumn)target;
                break;
            case 12:
                FaceMatch = (AutoResizingGridViewColumn)target;
                break;
            case 13:
                WeaponDetection = (AutoResizingGridViewColumn)target;
                break;
            case 14:
                Integration = (AutoResizingGridViewColumn)target;
                break;
            case 15:
                LicenseId = (AutoResizingGridViewColumn)target;
                break;
            case 16:
                Expiry = (AutoResizingGridViewColumn)target;
                break;
            case 17:
                Renewal = (AutoResizingGridViewColumn)target;
                break;
            case 18:
                Version = (AutoResizingGridViewColumn)target;
                break;
            default:
                _contentLoaded = true;
                break;
        }
    }
}
}
