using System.IO;
using System.Linq;
using EagleClr;
using GuiClr.App;
using PbSavedViews = Pb.CmnSys.SavedViews;

namespace GuiClr.SavedViews
{
    /// <summary>
    /// The view windows as the layout file (038's VirtualMatrixViewLayout.dat) stores them: the
    /// CmnSys.SavedViews.Windows message. Each window keeps its bounds, state, full screen and
    /// cycling, and each of its views its id, name, logical id, creator and focused panel; the
    /// views' panels are not stored, as the windows load them from the site by id.
    /// </summary>
    public partial class Convert
    {
        public static MemoryStream ManagedToStream(Windows windows)
        {
            var message = new PbSavedViews.Windows();
            foreach (SavedViewWindow window in windows.SavedWindows)
            {
                message.windows.Add(ToPb_(window));
            }

            var stream = new MemoryStream();
            ProtoBuf.Serializer.Serialize(stream, message);
            stream.Position = 0;
            return stream;
        }

        public static Windows StreamToManaged(MemoryStream stream)
        {
            var message = ProtoBuf.Serializer.Deserialize<PbSavedViews.Windows>(stream);
            return new Windows(message.windows.Select(ToManaged_));
        }

        private static PbSavedViews.SavedViewWindow ToPb_(SavedViewWindow window)
        {
            var pbWindow = new PbSavedViews.SavedViewWindow
            {
                bounds = new Pb.CmnSys.RectF
                {
                    left = window.Bounds.Left,
                    top = window.Bounds.Top,
                    right = window.Bounds.Right,
                    bottom = window.Bounds.Bottom
                },
                state = ToPb_(window.State),
                full_screen = window.FullScreen,
                cycle_view_panels = window.CycleViewPanels
            };
            foreach (SavedView view in window.SavedViews)
            {
                pbWindow.views.Add(ToPb_(view));
            }
            return pbWindow;
        }

        private static SavedViewWindow ToManaged_(PbSavedViews.SavedViewWindow pbWindow)
        {
            var window = new SavedViewWindow
            {
                State = ToManaged_(pbWindow.state),
                FullScreen = pbWindow.full_screen,
                CycleViewPanels = pbWindow.cycle_view_panels,
                SavedViews = pbWindow.views.Select(ToManaged_).ToList()
            };
            if (pbWindow.bounds != null)
            {
                window.Bounds = System.Drawing.RectangleF.FromLTRB(pbWindow.bounds.left, pbWindow.bounds.top, pbWindow.bounds.right, pbWindow.bounds.bottom);
            }
            return window;
        }

        private static PbSavedViews.SavedView ToPb_(SavedView view)
        {
            var pbView = new PbSavedViews.SavedView
            {
                gid = ToPb_(view.SavedViewGid),
                maximized_panel = view.MaximizedPanel,
                logical_id = view.LogicalId,
                creating_application = ToPb_(view.CreatingApplication),
                creating_app_gid = ToPb_(view.CreatingClientAppGid)
            };
            if (view.Name != null)
            {
                pbView.name = view.Name;
            }
            return pbView;
        }

        private static SavedView ToManaged_(PbSavedViews.SavedView pbView)
        {
            return new SavedView(ToManaged_(pbView.gid) as SavedViewGid, ToManaged_(pbView.creating_application),
                ToManaged_(pbView.creating_app_gid) as ClientApplicationGid, null, null, null, pbView.maximized_panel,
                pbView.nameSpecified ? pbView.name : null, null, null, null, 0, null, pbView.logical_id);
        }

        private static Pb.CmnSys.Gid ToPb_(Gid gid)
        {
            if (gid == null)
            {
                return null;
            }
            GidProtoConvert proto = gid;
            return new Pb.CmnSys.Gid
            {
                id = proto.Id,
                data_store_id = proto.DataStoreId,
                server_id = proto.ServerId,
                cluster_id = proto.ClusterId,
                type = (Pb.CmnSys.GidType)proto.Type
            };
        }

        private static Gid ToManaged_(Pb.CmnSys.Gid pbGid)
        {
            if (pbGid == null)
            {
                return null;
            }
            return new GidProtoConvert
            {
                Id = pbGid.id,
                DataStoreId = pbGid.data_store_id,
                ServerId = pbGid.server_id,
                ClusterId = pbGid.cluster_id,
                Type = (GidType)pbGid.type
            };
        }

        private static PbSavedViews.SavedViewWindowState ToPb_(System.Windows.WindowState state)
        {
            switch (state)
            {
                case System.Windows.WindowState.Normal:
                    return PbSavedViews.SavedViewWindowState.WINDOW_STATE_NORMAL;
                case System.Windows.WindowState.Minimized:
                    return PbSavedViews.SavedViewWindowState.WINDOW_STATE_MINIMIZED;
                default:
                    return PbSavedViews.SavedViewWindowState.WINDOW_STATE_MAXIMIZED;
            }
        }

        private static System.Windows.WindowState ToManaged_(PbSavedViews.SavedViewWindowState state)
        {
            switch (state)
            {
                case PbSavedViews.SavedViewWindowState.WINDOW_STATE_NORMAL:
                    return System.Windows.WindowState.Normal;
                case PbSavedViews.SavedViewWindowState.WINDOW_STATE_MINIMIZED:
                    return System.Windows.WindowState.Minimized;
                default:
                    return System.Windows.WindowState.Maximized;
            }
        }

        private static PbSavedViews.Creator ToPb_(Creator creator)
        {
            switch (creator)
            {
                case Creator.Client:
                    return PbSavedViews.Creator.CREATOR_CLIENT;
                case Creator.VirtualMatrix:
                    return PbSavedViews.Creator.CREATOR_VIRTUAL_MATRIX;
                default:
                    return PbSavedViews.Creator.CREATOR_UNKNOWN;
            }
        }

        private static Creator ToManaged_(PbSavedViews.Creator creator)
        {
            switch (creator)
            {
                case PbSavedViews.Creator.CREATOR_CLIENT:
                    return Creator.Client;
                case PbSavedViews.Creator.CREATOR_VIRTUAL_MATRIX:
                    return Creator.VirtualMatrix;
                default:
                    return Creator.Unknown;
            }
        }
    }
}
