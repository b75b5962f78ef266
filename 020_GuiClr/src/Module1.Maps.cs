// The managed helpers of 020's Module1 (null tests and disposal of the map view's objects), moved here
// from Module1.cs, whose other members call native functions by hidden names.
partial class Module1 {
    /// <summary>
    /// Marshalling the return as U1 gives the native caller a one-byte bool instead of the default
    /// four-byte Win32 BOOL.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsFormNull(ref global::System.Windows.Forms.Form pointee) {
        return object.ReferenceEquals(pointee, null);
    }

    /// <summary>
    /// The object is read into a local first, so the slot is cleared even though Dispose runs on
    /// the object taken out of it. A null slot is skipped.
    /// </summary>
    internal static void DisposeMapObject(ref global::GuiClr.Maps.MapObject pointee) {
        global::GuiClr.Maps.MapObject __objectToCleanUp = pointee;
        if (__objectToCleanUp != null)
        {
            __objectToCleanUp.Dispose();
        }
        // The slot is cleared after disposal, so a later call on the same slot sees null and does
        // nothing.
        pointee = null;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsMapObjectNull(ref global::GuiClr.Maps.MapObject pointee) {
        return object.ReferenceEquals(pointee, null);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsMapObjectNotNull(ref global::GuiClr.Maps.MapObject pointee) {
        return (!object.ReferenceEquals(pointee, null));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsPenNull(ref global::System.Windows.Media.Pen pointee) {
        return object.ReferenceEquals(pointee, null);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasMapObjectImageAndLabel(ref global::GuiClr.Maps.MapObjectImageAndLabel pointee) {
        return (!object.ReferenceEquals(pointee, null));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasMapObjectBoundShape(ref global::GuiClr.Maps.MapObjectBoundShape pointee) {
        return (!object.ReferenceEquals(pointee, null));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasMapObjectPolygon(ref global::GuiClr.Maps.MapObjectPolygon pointee) {
        return (!object.ReferenceEquals(pointee, null));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsMapObjectPolygonNull(ref global::GuiClr.Maps.MapObjectPolygon pointee) {
        return object.ReferenceEquals(pointee, null);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasDeviceImagePreviewPopup(ref global::GuiClr.App.DeviceImagePreviewPopup pointee) {
        return (!object.ReferenceEquals(pointee, null));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasSolidColorBrush(ref global::System.Windows.Media.SolidColorBrush pointee) {
        return (!object.ReferenceEquals(pointee, null));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasPen(ref global::System.Windows.Media.Pen pointee) {
        return (!object.ReferenceEquals(pointee, null));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsMapObjectHandleNull(ref global::GuiClr.Maps.MapObjectHandle pointee) {
        return object.ReferenceEquals(pointee, null);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsRootInfoNull(ref global::GuiClr.App.IRootInfo pointee) {
        return object.ReferenceEquals(pointee, null);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasEntityInfo(ref global::GuiClr.App.IEntityInfo pointee) {
        return (!object.ReferenceEquals(pointee, null));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsMapViewNull(ref global::GuiClr.Maps.MapView pointee) {
        return object.ReferenceEquals(pointee, null);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsViewPanelNull(ref global::GuiClr.App.IViewPanel pointee) {
        return object.ReferenceEquals(pointee, null);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsViewWindowNull(ref global::GuiClr.App.IViewWindow pointee) {
        return object.ReferenceEquals(pointee, null);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsClientRefObjectsNull(ref global::GuiClr.App.ClientRefObjects pointee) {
        return object.ReferenceEquals(pointee, null);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasDrawingGroup(ref global::System.Windows.Media.DrawingGroup pointee) {
        return (!object.ReferenceEquals(pointee, null));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsEntityInfoNull(ref global::GuiClr.App.IEntityInfo pointee) {
        return object.ReferenceEquals(pointee, null);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasEntityInfoCamera(ref global::GuiClr.App.EntityInfoCamera pointee) {
        return (!object.ReferenceEquals(pointee, null));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasEntityInfoPtz(ref global::GuiClr.App.EntityInfoPtz pointee) {
        return (!object.ReferenceEquals(pointee, null));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasMapObjectHandle(ref global::GuiClr.Maps.MapObjectHandle pointee) {
        return (!object.ReferenceEquals(pointee, null));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasClientRefObjects(ref global::GuiClr.App.ClientRefObjects pointee) {
        return (!object.ReferenceEquals(pointee, null));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasSystemCatalog(ref global::GuiClr.App.ISystemCatalog pointee) {
        return (!object.ReferenceEquals(pointee, null));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasAccessControlGid(ref global::GuiClr.App.AccessControlGid pointee) {
        return (!object.ReferenceEquals(pointee, null));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasAccessControlEntityStatus(ref global::GuiClr.App.IAccessControlEntityStatus pointee) {
        return (!object.ReferenceEquals(pointee, null));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsAccessControlEntityStatusNull(ref global::GuiClr.App.IAccessControlEntityStatus pointee) {
        return object.ReferenceEquals(pointee, null);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasCursor(ref global::System.Windows.Input.Cursor pointee) {
        return (!object.ReferenceEquals(pointee, null));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsImageSourceNull(ref global::System.Windows.Media.ImageSource pointee) {
        return object.ReferenceEquals(pointee, null);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasMapInfo(ref global::GuiClr.App.MapInfo pointee) {
        return (!object.ReferenceEquals(pointee, null));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasSavedViewGid(ref global::GuiClr.App.SavedViewGid pointee) {
        return (!object.ReferenceEquals(pointee, null));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasSavedViewInfo(ref global::GuiClr.SavedViews.ISavedViewInfo pointee) {
        return (!object.ReferenceEquals(pointee, null));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsSavedViewInfoNull(ref global::GuiClr.SavedViews.ISavedViewInfo pointee) {
        return object.ReferenceEquals(pointee, null);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasViewPanel(ref global::GuiClr.App.IViewPanel pointee) {
        return (!object.ReferenceEquals(pointee, null));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasViewWindow(ref global::GuiClr.App.IViewWindow pointee) {
        return (!object.ReferenceEquals(pointee, null));
    }

    internal static void DisposeBitmapSource(ref global::System.Windows.Media.Imaging.BitmapSource pointee)
    {
        {
            // The local copy is taken so that the slot can be cleared afterwards however disposal
            // goes.
            global::System.Windows.Media.Imaging.BitmapSource __objectToCleanUp = pointee;
            global::System.IDisposable __requestDtor;
            if (__objectToCleanUp != null)
            {
                // Dispose is called only if the runtime type implements IDisposable. Otherwise the
                // reference is simply dropped.
                __requestDtor = __objectToCleanUp as global::System.IDisposable;
                if (__requestDtor != null)
                {
                    __requestDtor.Dispose();
                }
            }
        }
        // The slot is set to null whether or not anything was disposed.
        pointee = null;
    }

    internal static void DisposeMap(ref global::GuiClr.Maps.Map pointee)
    {
        // This follows the same rule as DisposeMapObject: dispose the object if it is not null,
        // then clear the slot.
        global::GuiClr.Maps.Map __objectToCleanUp = pointee;
        if (__objectToCleanUp != null)
        {
            __objectToCleanUp.Dispose();
        }
        pointee = null;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasMap(ref global::GuiClr.Maps.Map pointee) {
        return (!object.ReferenceEquals(pointee, null));
    }
}
