/*
 * Builds the status-panel model for one cluster and exports it as a PDF report. The constructor
 * loads one server proxy per catalog server and subscribes to the catalog's cluster and
 * server-list events; those events keep the proxy map and authentication state current. Once the
 * cluster is authenticated, a read-only directory view is opened on the health paths. Each changed
 * or deleted value is routed to the server proxy whose id appears in the path. GeneratePdf_ reads
 * the same proxy map to lay out one section per connected server, and Dispose undoes every
 * subscription and disposes the child proxies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using GuiClr;
using GuiClr.App;
using GuiClr.Containers;
using GuiClr.Directory;
using GuiClr.Res;
using EagleClr;
using GuiClr.Conv;

using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.Rendering;
using PdfSharpCore.Pdf;

using Color = MigraDocCore.DocumentObjectModel.Color;
using Image = MigraDocCore.DocumentObjectModel.Shapes.Image;

namespace GuiClr.Audit
{
    /// <summary>
    /// Owns the directory view and every server proxy in its map; callers must call Dispose to
    /// detach the catalog and view handlers and to release the children.
    /// </summary>
    public class ServerStatusPanelClusterProxy : ProxyBase, IDisposable
    {

        #region PDFMakingStrings

        //Arial
        private const string m_arialFontFamily = "arial";
        /// <summary>
        /// Compared against lower-cased WPF font family names, so these constants must stay lower
        /// case to match.
        /// </summary>
        private const string m_arialUnicodeFontFamily = "arial unicode ms";
        private const string m_helveticaFontFamily = "helvetica";

        #endregion

		/// <summary>
		/// Keyed by ServerGid; the value routers search it by the id's UuidString, so every server
		/// that should receive health values needs an entry here.
		/// </summary>
		private ObservableMap<ServerGid, ServerStatusPanelServerProxy> m_ServerProxyMap;

		#region Monitored values
		/// <summary>
		/// Stays null until the cluster is first authenticated; Dispose and CreateNewDirectoryView_
		/// check for null before detaching and disposing it.
		/// </summary>
		private ReadOnlyDirectoryView m_directoryView;
		#endregion


		private ClusterGid m_clusterGid;
		private string m_clusterName;
		private bool m_bIsAuthenticated;

		/// <summary>
		/// Shared catalog from GuiManager, whose per-cluster event lists are indexed by
		/// m_clusterGid for both subscribe and unsubscribe.
		/// </summary>
		private SystemCatalog m_catalog;

		/// <summary>
		/// m_clusterGid must be assigned before IsAuthenticated, because the setter can call
		/// CreateNewDirectoryView_(m_clusterGid) straight away when info reports an authenticated
		/// cluster.
		/// </summary>
		public ServerStatusPanelClusterProxy(ClusterInfo info)
		{
			m_ServerProxyMap = new ObservableMap<ServerGid, ServerStatusPanelServerProxy>();

			m_catalog = GuiManager.Instance.SystemCatalog;

			m_clusterGid = info.Id;
			m_clusterName = info.Name;
			// Assigned through the property, not the field, so a cluster that is already
			// authenticated opens its directory view during construction.
			IsAuthenticated = info.IsAuthenticated;

			// Handlers are registered under this cluster's id only; Dispose removes the same two
			// handlers from the same indexed lists.
			m_catalog.ClusterInfoChanged[m_clusterGid] += OnClusterInfoChanged_;
			m_catalog.ClusteredServerInfoListChanged[m_clusterGid] += OnClusteredServerInfoListChanged_;

			// Sort ServerStatusPanelServerProxy by the ServerName
			m_ServerProxyMap.Comparison = (ServerStatusPanelServerProxy lhs, ServerStatusPanelServerProxy rhs) =>
			{
				return String.Compare(lhs.ServerName, rhs.ServerName);
			};

			// Seeds the map from the current catalog contents; later additions and removals arrive
			// through OnClusteredServerInfoListChanged_.
			foreach (ServerInfo serverInfo in m_catalog.GetServers(m_clusterGid))
			{
				ServerStatusPanelServerProxy newProxy = new ServerStatusPanelServerProxy(serverInfo.Id, m_clusterGid); ;
				m_ServerProxyMap[serverInfo.Id] = newProxy;
			}
		}

		#region IDisposable Members

		/// <summary>
		/// Detaches the catalog handlers first so no callback can add proxies while the map is
		/// being disposed and cleared.
		/// </summary>
		public void Dispose()
		{
			m_catalog.ClusterInfoChanged[m_clusterGid] -= OnClusterInfoChanged_;
			m_catalog.ClusteredServerInfoListChanged[m_clusterGid] -= OnClusteredServerInfoListChanged_;

			if (m_directoryView != null)
			{
				m_directoryView.ValueChanged -= ViewValueChanged_;
				m_directoryView.ValueDeleted -= ViewValueDeleted_;

				m_directoryView.Dispose();
				m_directoryView = null;
			}

			// Each child proxy is disposed before the map is cleared, so no proxy is dropped while
			// still holding its own resources.
			foreach (ServerStatusPanelServerProxy proxy in m_ServerProxyMap)
			{
				proxy.Dispose();
			}

			m_ServerProxyMap.Clear();
		}

		#endregion

		#region Properties

		public ClusterGid ClusterGid
		{
			get { return m_clusterGid; }
		}

		/// <summary>
		/// The setter replaces the reference without moving event handlers, so a view assigned here
		/// gets none of the ValueChanged/ValueDeleted wiring from CreateNewDirectoryView_.
		/// </summary>
		public ReadOnlyDirectoryView DirectoryView
		{
			get { return m_directoryView; }
			set { m_directoryView = value; }
		}

		public ObservableMap<ServerGid, ServerStatusPanelServerProxy> ServerProxyMap
		{
			get { return m_ServerProxyMap; }
		}

		public string ClusterName
		{
			get { return m_clusterName; }
			set
			{
				m_clusterName = value;

				RaisePropertyChanged_("ClusterName");
			}
		}

		public ICommand ExpandAllCommand
		{
			// A new Command is built on every get; its argument reaches ExpandAction_, which casts
			// it to bool.
			get { return new Command(null, ExpandAction_); }
		}

		/// <summary>
		/// Only a false-to-true change opens a view; true-to-true does not recreate it, and
		/// true-to-false leaves the existing view open.
		/// </summary>
		public bool IsAuthenticated
		{
			get { return m_bIsAuthenticated; }
			set
			{
				// Send open command to begin receiving directory values
				if (m_bIsAuthenticated == false)
				{
					if (value)
					{
						CreateNewDirectoryView_(m_clusterGid);
					}
				}

				// The field is written after the check so the comparison sees the old value;
				// PropertyChanged is raised even when the value is unchanged.
				m_bIsAuthenticated = value;

				RaisePropertyChanged_("IsAuthenticated");
			}
		}

		#endregion

		#region API

		/// <summary>
		/// Any previous view is unhooked before it is disposed, so a late callback from it cannot
		/// reach this object's handlers.
		/// </summary>
		private void CreateNewDirectoryView_(ClusterGid gid)
		{
			if (m_directoryView != null)
			{
				m_directoryView.ValueChanged -= ViewValueChanged_;
				m_directoryView.ValueDeleted -= ViewValueDeleted_;

				m_directoryView.Dispose();
			}

			// The new view is created and its handlers attached before Open, so values delivered
			// during or after opening are not missed.
			m_directoryView = new ReadOnlyDirectoryView(gid);
			m_directoryView.ValueChanged += ViewValueChanged_;
			m_directoryView.ValueDeleted += ViewValueDeleted_;

			// This below monitor value path must match the one in ServerStatusPanelServerProxy
			m_directoryView.Open(new string[] { @"/Status/SystemHealth/*" }, OpenCompletedDelegate);
		}

		/// <summary>
		/// Receives the completion of Open with an Error argument; the body is empty, so the result
		/// is not inspected.
		/// </summary>
		private void OpenCompletedDelegate(object readOnlyDirectoryView, Error err)
		{
		}

		/// <summary>
		/// Routes one changed value to the server proxy whose id matches the path. For example, a
		/// path such as "/Status/SystemHealth/&lt;uuid&gt;/Cpu" splits into "", "Status",
		/// "SystemHealth", "&lt;uuid&gt;", "Cpu", and index 3 yields "&lt;uuid&gt;".
		/// </summary>
		private void ViewValueChanged_(string path, GuiClr.Iotas.Iota value)
		{
			// first component is always "", second is "Status", third server specific path, last dynamic

			// We must have ServerGid.UuidString inside the path as the 4th component 
			// for the recipient ServerStatusPanelServerProxy to find its own value
			string[] pathComponents = path.Split(new char[] { '/' });
			string serverGid = pathComponents[3];
			// A linear search over the map by UuidString. It yields null when no server in this
			// cluster has that id, for example before the server-list event has added it.
			ServerStatusPanelServerProxy serverProxy = ServerProxyMap.FirstOrDefault(qServer => qServer.ServerGid.UuidString() == serverGid);

			// ServerProxyMap might be using a different path for this recipient 
			if (serverProxy != null)
				serverProxy.ViewValueChanged(path, value);
		}

		/// <summary>
		/// Same splitting and lookup as ViewValueChanged_, but forwards a deletion; a path with no
		/// matching server is ignored.
		/// </summary>
		private void ViewValueDeleted_(string path)
		{
			// first component is always "", second is "Status", third server specific path, last dynamic

			// We must have ServerGid.UuidString inside the path as the 4th component 
			// for the recipient ServerStatusPanelServerProxy to find its own value
			string[] pathComponents = path.Split(new char[] { '/' });
			string serverGid = pathComponents[3];
			ServerStatusPanelServerProxy serverProxy = ServerProxyMap.FirstOrDefault(qServer => qServer.ServerGid.UuidString() == serverGid);

			// ServerProxyMap might be using a different path for this recipient 
			if (serverProxy != null)
				serverProxy.ViewValueDeleted(path);
		}

		#endregion

		#region Event Handlers - Catalog callbacks

		/// <summary>
		/// Writes the name field directly, so unlike the ClusterName setter it raises no
		/// ClusterName notification; authentication goes through the property so that a login opens
		/// the directory view.
		/// </summary>
		private void OnClusterInfoChanged_(ClusterInfo newInfo)
		{
			m_clusterName = newInfo.Name;
			IsAuthenticated = newInfo.IsAuthenticated;
		}

		#endregion

		#region Event Handlers - View callbacks

		/// <summary>
		/// Pushes one expanded or collapsed state to every server proxy in the map.
		/// </summary>
		private void ExpandAction_(object arg)
		{
			bool bExpand = (bool)arg;

			foreach (ServerStatusPanelServerProxy proxy in m_ServerProxyMap)
			{
				proxy.IsServerPanelExpanded = bExpand;
			}
		}

		/// <summary>
		/// Additions are applied before removals. Each removed proxy is disposed while still in the
		/// map, then its entry is taken out.
		/// </summary>
		private void OnClusteredServerInfoListChanged_(IEnumerable<ServerInfo> addedServers,
														IEnumerable<ServerGid> removedServers)
		{
			foreach (ServerInfo serverInfo in addedServers)
			{
				ServerStatusPanelServerProxy newProxy = new ServerStatusPanelServerProxy(serverInfo.Id, m_clusterGid);
				// The indexer assigns by id, so an id already in the map gets its entry replaced
				// with the new proxy.
				m_ServerProxyMap[serverInfo.Id] = newProxy;
			}

			foreach (ServerGid gid in removedServers)
			{
				m_ServerProxyMap[gid].Dispose();
				m_ServerProxyMap.Remove(gid);
			}
		}

		#endregion

		#region PDFMakingFunctions

		/// <summary>
		/// Writes a resource image as a PNG file in the user's temp folder and returns its full
		/// path. Only BitmapSource images are encoded, and the result is "" for any other image or
		/// an empty temp path.
		/// </summary>
		private string SaveImageForMigraDoc_(string imageName)
		{
			string userTempPath = Path.GetTempPath();
			string imagepath = "";
			ImageSource imageSource = ResourceLoader.GetImageSource(imageName);
			PngBitmapEncoder encoder = new PngBitmapEncoder();

			if (imageSource is BitmapSource)
			{
				encoder.Frames.Add(BitmapFrame.Create(imageSource as BitmapSource));
				if (userTempPath != String.Empty)
				{
					try
					{
						// The path is set before the write starts. If the write throws, the
						// exception is swallowed and a path to a file that may not exist is still
						// returned, so callers also check File.Exists.
						imagepath = userTempPath + @"\" + imageName + ".png";
						// Write the new file to disk
						FileStream fs = new FileStream(imagepath, FileMode.Create);
						encoder.Save(fs);
						fs.Close();
					}
					catch (Exception)
					{
					}
				}
			}
			return imagepath;
		}

		/// <summary>
		/// Does nothing when the map is empty, and stops without building anything if the save
		/// dialog is cancelled. Otherwise it lays out a header table and then one block per
		/// connected server, renders, and saves.
		/// </summary>
		private void GeneratePdf_()
		{
			if (m_ServerProxyMap.Count > 0)
			{
				string filename;

				SaveFileDialog dlg = new SaveFileDialog();
				dlg.DefaultExt = "pdf";
				dlg.OverwritePrompt = true;
				dlg.Title = (string)Localization.GetString("ServerStatusAuditPanelSelectFile");
				dlg.Filter = (string)Localization.GetString("ServerStatusFileFilter");
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					filename = dlg.FileName;
				}
				else
				{
					//cancel
					return;
				}

				Document pdfDoc = new Document();
				pdfDoc.DefaultPageSetup.LeftMargin = Unit.FromCentimeter(1);
				pdfDoc.DefaultPageSetup.TopMargin = Unit.FromCentimeter(0);

				//Check for avaible fonts - arial first, then unicode, if nothing - helvetica
				var fonts = System.Windows.Media.Fonts.SystemFontFamilies;
				// Font choice: Arial Unicode MS when it is installed, otherwise Arial when it is
				// installed, otherwise helvetica. For example, with only Arial present, uniFont
				// stays "arial".
				bool arialExists = fonts.Any(f => f.Source.ToLower() == m_arialFontFamily);
				bool unicodeExists = fonts.Any(f => f.Source.ToLower() == m_arialUnicodeFontFamily);
				string uniFont = unicodeExists ? m_arialUnicodeFontFamily : m_arialFontFamily;
				if (!arialExists && !unicodeExists)
				{
					uniFont = m_helveticaFontFamily;
				}
				pdfDoc.Styles.Normal.Font.Size = 8; //8
				pdfDoc.Styles.Normal.Font.Name = uniFont;


				//files to include in pdf
				string rackImage = SaveImageForMigraDoc_("ServerLarge");
				string logoImage = SaveImageForMigraDoc_("CompanyLogo");

				//colors
				Color defaultHeaderColor = Color.Parse("0x" + ((System.Windows.Media.Color)
					System.Windows.Application.Current.TryFindResource("GalrarelLogoDarkBlue")).ToString().Substring(1));
				Color altHeaderColor = Color.Parse("0x" + ((System.Windows.Media.Color)
					System.Windows.Application.Current.TryFindResource("GalrarelLogoBlue5")).ToString().Substring(1));
				// White text for the coloured column-header rows, built from System.Drawing's
				// white channel values.
				Color normalText = new Color(System.Drawing.Color.White.R, System.Drawing.Color.White.G, System.Drawing.Color.White.B);


				Section mainSection = pdfDoc.AddSection();
				mainSection.PageSetup.OddAndEvenPagesHeaderFooter = true;
				mainSection.PageSetup.StartingNumber = 1;

				// An empty paragraph goes before each table to give vertical space between blocks.
				pdfDoc.LastSection.AddParagraph();
				// Header table: 12 cm left cell for the logo plus 7.5 cm right cell for the
				// timestamp, 19.5 cm in all, the same total width used by every table below.
				Table status = new Table();
				status.Borders.Width = 0;
				Column c = status.AddColumn(Unit.FromCentimeter(12));
				c.Format.Alignment = ParagraphAlignment.Left;
				c = status.AddColumn(Unit.FromCentimeter(7.5));
				c.Format.Alignment = ParagraphAlignment.Right;

				Row statusrow = status.AddRow();
				// The logo is added only when the save helper returned a path and the file is
				// really there, which covers both the unsupported-image and the failed-write
				// cases.
				if (logoImage != "" && File.Exists(logoImage))
				{
					statusrow.Cells[0].VerticalAlignment = VerticalAlignment.Center;
					Image img = statusrow.Cells[0].AddImage(logoImage);
					img.LockAspectRatio = true;
					img.Width = Unit.FromCentimeter(5);
					img.WrapFormat.Style = WrapStyle.Through;
				}
				DateTimeFormatter f = new DateTimeFormatter();
				DateTime dt = DateTime.Now;
				// The generation time is formatted once and printed in the right-hand header cell.
				string day = f.DayAndTime(ref dt);
				statusrow.Cells[1].AddParagraph(day);
				statusrow.Cells[1].VerticalAlignment = VerticalAlignment.Center;


				pdfDoc.LastSection.Add(status);
				foreach (ServerStatusPanelServerProxy serverproxy in ServerProxyMap)
				{
					// Servers that are not connected get no block at all, and they also affect the
					// page-break choice below.
					if (serverproxy.IsConnected)
					{
						pdfDoc.LastSection.AddParagraph();
						// General-information table with 7 cm label and 12.5 cm value columns,
						// again 19.5 cm in total.
						Table servertable = new Table();
						servertable.Borders.Width = 0.1;
						Column column = servertable.AddColumn(Unit.FromCentimeter(7)); //7
						column.Format.Alignment = ParagraphAlignment.Left;
						column = servertable.AddColumn(Unit.FromCentimeter(12.5)); //12.5
						column.Format.Alignment = ParagraphAlignment.Left;
						Row header = servertable.AddRow();
						header.Format.Font.Bold = true;
						header.Format.Font.Size = (Unit)16; //16
						header.Format.Alignment = ParagraphAlignment.Center;
						header.Height = Unit.FromCentimeter(0.6);
						header.Cells[0].VerticalAlignment = VerticalAlignment.Center;

						header.Cells[0].AddParagraph(serverproxy.ServerName);
						header.Cells[0].Borders.Width = 0;
						// MergeRight = 1 spans the server-name cell across both columns; the
						// section title below is merged the same way.
						header.Cells[0].MergeRight = 1;

						header = servertable.AddRow();
						header.Cells[0].AddParagraph((string)Localization.GetString("ServerStatusAuditPanelGeneralInformation"));
						header.Format.Font.Bold = true;
						header.Format.Alignment = ParagraphAlignment.Left;
						header.Cells[0].MergeRight = 1;
						header.Cells[0].Borders.Width = 0;
						header.Height = Unit.FromCentimeter(0.4); //0.4


						Row row = servertable.AddRow();
						row.Cells[0].AddParagraph((string)Localization.GetString("ServerStatusAuditPanelServerIP"));
						row.Cells[1].AddParagraph(serverproxy.ServerIp);

						row = servertable.AddRow();
						row.Cells[0].AddParagraph((string)Localization.GetString("ServerStatusAuditPanelVideoTotal"));
						row.Cells[1].AddParagraph(serverproxy.CameraLicensesTotal);
						// Data rows 2, 4 and 6 (total licences, CPU, available space) are shaded,
						// so the rows alternate.
						row.Shading.Color = altHeaderColor;

						row = servertable.AddRow();
						row.Cells[0].AddParagraph((string)Localization.GetString("ServerStatusAuditPanelVideoUsed"));
						row.Cells[1].AddParagraph(serverproxy.CameraLicensesInUse);

						row = servertable.AddRow();
						row.Cells[0].AddParagraph((string)Localization.GetString("ServerStatusAuditPanelProcessCPU"));
						row.Cells[1].AddParagraph(serverproxy.CpuLoad);
						row.Shading.Color = altHeaderColor;

						row = servertable.AddRow();
						row.Cells[0].AddParagraph((string)Localization.GetString("ServerStatusAuditPanelActiveUsage"));
						// Memory values pass through the shared SI-prefix converter with parameter
						// "M", and "B" is appended to its output.
						row.Cells[1].AddParagraph((SingletonConverter<NumberToSiPrefixedNumberConverter>.Instance.Convert(serverproxy.MemoryUsage, typeof(decimal), "M", null) as string) + "B");

						row = servertable.AddRow();
						row.Cells[0].AddParagraph((string)Localization.GetString("ServerStatusAuditPanelSpaceAvailable"));
						row.Cells[1].AddParagraph((SingletonConverter<NumberToSiPrefixedNumberConverter>.Instance.Convert(serverproxy.SystemAvailableMemory, typeof(decimal), "M", null) as string) + "B");
						row.Shading.Color = altHeaderColor;

						row = servertable.AddRow();
						row.Cells[0].AddParagraph((string)Localization.GetString("ServerStatusAuditPanelUpTimeSec"));
						row.Cells[1].AddParagraph(serverproxy.UptimeRalvibex);

						pdfDoc.LastSection.Add(servertable);

						// Holds the alternate shading for data rows. The first data row is
						// unshaded and every second row after it is shaded; it is reset before the
						// camera table.
						bool zebra = false;
						if (serverproxy.NetworkProxyMap.Count > 0)
						{
							pdfDoc.LastSection.AddParagraph();
							servertable = new Table();
							servertable.Borders.Width = 0.1;
							// Five network columns, 5 + 3.5 + 4 + 3.5 + 3.5 = 19.5 cm; the title
							// cell's MergeRight = 4 spans all five.
							column = servertable.AddColumn(Unit.FromCentimeter(5));
							column.Format.Alignment = ParagraphAlignment.Left;
							column = servertable.AddColumn(Unit.FromCentimeter(3.5));
							column.Format.Alignment = ParagraphAlignment.Left;
							column = servertable.AddColumn(Unit.FromCentimeter(4));
							column.Format.Alignment = ParagraphAlignment.Left;
							column = servertable.AddColumn(Unit.FromCentimeter(3.5));
							column.Format.Alignment = ParagraphAlignment.Left;
							column = servertable.AddColumn(Unit.FromCentimeter(3.5));
							column.Format.Alignment = ParagraphAlignment.Left;

							header = servertable.AddRow();
							header.Cells[0].AddParagraph((string)Localization.GetString("ServerStatusAuditPanelNetworks"));
							header.Format.Font.Bold = true;
							header.Format.Alignment = ParagraphAlignment.Left;
							header.Cells[0].MergeRight = 4;
							header.Cells[0].Borders.Width = 0;
							header.Height = Unit.FromCentimeter(0.4);

							
							row = servertable.AddRow();
							row.Cells[0].AddParagraph((string)Localization.GetString("ServerStatusAuditPanelAdapterName"));
							row.Cells[1].AddParagraph((string)Localization.GetString("ServerStatusAuditPanelLinkSpeed"));
							row.Cells[2].AddParagraph((string)Localization.GetString("ServerStatusAuditPanelNetworkIp"));
							row.Cells[3].AddParagraph((string)Localization.GetString("ServerStatusAuditPanelIn"));
							row.Cells[4].AddParagraph((string)Localization.GetString("ServerStatusAuditPanelOut"));
							row.Shading.Color = defaultHeaderColor;
							row.Format.Font.Color = normalText;
							row.Format.Alignment = ParagraphAlignment.Center;

							foreach (ServerStatusPanelNetworkProxy networkproxy in serverproxy.NetworkProxyMap)
							{
								row = servertable.AddRow();
								row.Cells[0].AddParagraph(networkproxy.NetworkName);
								// Link speed is formatted with converter parameter "Decimal" and
								// traffic with "Mi", and each has "bps" appended.
								row.Cells[1].AddParagraph((SingletonConverter<NumberToSiPrefixedNumberConverter>.Instance.Convert(networkproxy.NetworkTrafficLinkSpeed, null, "Decimal", null) as string) + "bps");
								row.Cells[2].AddParagraph(networkproxy.NetworkIp);
								row.Cells[3].AddParagraph((SingletonConverter<NumberToSiPrefixedNumberConverter>.Instance.Convert(networkproxy.NetworkTrafficInbound, null, "Mi", null) as string) + "bps");
								row.Cells[4].AddParagraph((SingletonConverter<NumberToSiPrefixedNumberConverter>.Instance.Convert(networkproxy.NetworkTrafficOutbound, null, "Mi", null) as string) + "bps");
								if (zebra)
								{
									row.Shading.Color = altHeaderColor;
								}
								zebra = !zebra;
							}
							pdfDoc.LastSection.Add(servertable);
						}
						if (serverproxy.DeviceProxyMap.Count > 0)
						{
							pdfDoc.LastSection.AddParagraph();
							servertable = new Table();
							servertable.Borders.Width = 0.1;
							// Four camera columns, 8.5 + 4 + 3.5 + 3.5 = 19.5 cm; MergeRight = 3
							// makes the title span all four.
							column = servertable.AddColumn(Unit.FromCentimeter(8.5));
							column.Format.Alignment = ParagraphAlignment.Left;
							column = servertable.AddColumn(Unit.FromCentimeter(4));
							column.Format.Alignment = ParagraphAlignment.Left;
							column = servertable.AddColumn(Unit.FromCentimeter(3.5));
							column.Format.Alignment = ParagraphAlignment.Left;
							column = servertable.AddColumn(Unit.FromCentimeter(3.5));
							column.Format.Alignment = ParagraphAlignment.Left;

							header = servertable.AddRow();
							header.Cells[0].AddParagraph((string)Localization.GetString("ServerStatusAuditPanelCameras"));
							header.Format.Font.Bold = true;
							header.Format.Alignment = ParagraphAlignment.Left;
							header.Cells[0].MergeRight = 3;
							header.Cells[0].Borders.Width = 0;
							header.Height = Unit.FromCentimeter(0.4);

							
							row = servertable.AddRow();
							row.Cells[0].AddParagraph((string)Localization.GetString("ServerStatusAuditPanelCamerasGeneral"));
							row.Cells[1].AddParagraph((string)Localization.GetString("ServerStatusAuditPanelCamerasNetwork"));
							row.Cells[2].AddParagraph((string)Localization.GetString("ServerStatusAuditPanelCamerasHardware"));
							row.Cells[3].AddParagraph((string)Localization.GetString("ServerStatusAuditPanelCamerasCompression"));
							row.Shading.Color = defaultHeaderColor;
							row.Format.Font.Color = normalText;
							row.Format.Alignment = ParagraphAlignment.Center;

							string LtrCol1 = null;
							string LtrCol2 = null;
							zebra = false;
							foreach (ServerStatusPanelDeviceProxy deviceproxy in serverproxy.DeviceProxyMap)
							{
								row = servertable.AddRow();
								// Name and location go through RtlToLtr before use; make and model
								// are used as they are.
								LtrCol1 = LocalizationUtils.RtlToLtr(deviceproxy.Name);
								LtrCol2 = LocalizationUtils.RtlToLtr(deviceproxy.Location);
								// Each cell is one paragraph whose lines are joined by "\r\n".
								// Optional parts such as logical id, serial number, bit rate,
								// resolution, quality and image rate are left out entirely when
								// they are empty.
								row.Cells[0].AddParagraph(LtrCol1
									+ "\r\n" + deviceproxy.Make + " " + deviceproxy.Model
									+ "\r\n" + LtrCol2 
									+ (!String.IsNullOrEmpty(deviceproxy.LogicalId) ? "\r\n" + (string)Localization.GetString("ServerStatusAuditPanelCameraLogicalIdPrefix") + deviceproxy.LogicalId : String.Empty) );
								row.Cells[1].AddParagraph(deviceproxy.Ip
									+ "\r\n" + deviceproxy.MacAddress);
								row.Cells[2].AddParagraph(deviceproxy.FirmwareVersion
									+ (!String.IsNullOrEmpty(deviceproxy.SerialNumber) ? "\r\n" + (string)Localization.GetString("ServerStatusAuditPanelCameraSerialNumberPrefix") + deviceproxy.SerialNumber : String.Empty)
									);
								row.Cells[3].AddParagraph((!String.IsNullOrEmpty(deviceproxy.BitRate) ? deviceproxy.BitRate + " " + (string)Localization.GetString("ImageQualityConstBitRatePostLabel")+ "\r\n" : String.Empty)
									+ (!String.IsNullOrEmpty(deviceproxy.Resolution) ? deviceproxy.Resolution + "\r\n" : String.Empty)
									+ (!String.IsNullOrEmpty(deviceproxy.Quality) ? (string)Localization.GetString("ServerStatusAuditPanelCameraQualityPrefix") + " " + deviceproxy.Quality + "\r\n": String.Empty)
									+ (!String.IsNullOrEmpty(deviceproxy.ImageRate) ? deviceproxy.ImageRate + " " + (string)Localization.GetString("ServerStatusAuditPanelCameraImageRateSuffix") : String.Empty) );
								if (zebra)
								{
									row.Shading.Color = altHeaderColor;
								}
								zebra = !zebra;
							}
							pdfDoc.LastSection.Add(servertable);
						}
						//not last server
						if(ServerProxyMap.Last() != serverproxy)	
						{
							// The index is found from a list copy of the map, and the next entry
							// is read with ElementAt on that same order.
							int i = ServerProxyMap.ToList().IndexOf(serverproxy);
							// With A connected, B disconnected and C connected, there is no break
							// after A because B is not connected, so C follows A on the same page.
							if (ServerProxyMap.ElementAt(i + 1).IsConnected) //only make new page if next one is displaying server info
							{
								mainSection.AddPageBreak();
							}
						}
						
					}
				}

				// The first argument is true whenever either Arial family was found and false only
				// for the helvetica fallback.
				PdfDocumentRenderer renderer = new PdfDocumentRenderer(
					unicodeExists ? true : arialExists, PdfFontEmbedding.Default); //unicode has to be embedded, because MigraDoc doesn't meet Arial Unicode Size/Weight
				renderer.Document = pdfDoc;
				// The whole document is rendered in memory before any file is written, so a
				// rendering failure happens before the save attempt.
				renderer.RenderDocument();

				try
				{
					// Save errors are caught and shown to the user in a message box.
					renderer.PdfDocument.Save(filename);
				}
				catch (Exception ex)
				{
					// Uses the dialog's localized title as the caption of the error box.
					MessageBox.Show(ex.Message, dlg.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		#endregion PDFMakingFunctions

		#region Commands

		public ICommand ExportToPdfCommand
		{
			// Each get wraps GeneratePdf_ in a new Command, so the export runs on the UI thread
			// that invokes it, dialog included.
			get { return new Command(GeneratePdf_); }
		}

		#endregion
	}
}
