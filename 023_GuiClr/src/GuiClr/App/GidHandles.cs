namespace GuiClr.App
{
  // The constructors that take the native id block each handle holds.
  public partial class ClusterGidHandle
  {
    protected unsafe ClusterGidHandle(CmnSys.ClusterGidInterop* id)
    {
      m_gid = id;
    }
  }

  public partial class DataFormatGidHandle
  {
    protected unsafe DataFormatGidHandle(CmnSys.DataFormatGidInterop* id)
    {
      m_gid = id;
    }
  }

  public partial class LprChannelGidHandle
  {
    protected unsafe LprChannelGidHandle(CmnSys.LprChannelGidInterop* id)
    {
      m_gid = id;
    }
  }

  public partial class LprWatchListGidHandle
  {
    protected unsafe LprWatchListGidHandle(CmnSys.LprWatchListGidInterop* id)
    {
      m_gid = id;
    }
  }

  public partial class MapGidHandle
  {
    protected unsafe MapGidHandle(CmnSys.MapGidInterop* id)
    {
      m_gid = id;
    }
  }

  public partial class SavedViewGidHandle
  {
    protected unsafe SavedViewGidHandle(CmnSys.SavedViewGidInterop* id)
    {
      m_gid = id;
    }
  }

  public partial class ServerGidHandle
  {
    protected unsafe ServerGidHandle(CmnSys.ServerGidInterop* id)
    {
      m_gid = id;
    }
  }

  public partial class SharedViewGidHandle
  {
    protected unsafe SharedViewGidHandle(CmnSys.SharedViewGidInterop* id)
    {
      m_gid = id;
    }
  }

  public partial class SharedViewSessionGidHandle
  {
    protected unsafe SharedViewSessionGidHandle(CmnSys.SharedViewSessionGidInterop* id)
    {
      m_gid = id;
    }
  }

  public partial class SiteViewGidHandle
  {
    protected unsafe SiteViewGidHandle(CmnSys.SiteViewGidInterop* id)
    {
      m_gid = id;
    }
  }

  public partial class WatchGroupGidHandle
  {
    protected unsafe WatchGroupGidHandle(CmnSys.WatchGroupGidInterop* id)
    {
      m_gid = id;
    }
  }

  public partial class WatchItemGidHandle
  {
    protected unsafe WatchItemGidHandle(CmnSys.WatchItemGidInterop* id)
    {
      m_gid = id;
    }
  }

  public partial class WebLinkGidHandle
  {
    protected unsafe WebLinkGidHandle(CmnSys.WebLinkGidInterop* id)
    {
      m_gid = id;
    }
  }
}
