/*
 * Declares ten public command classes for an ImagePanel, a menu variant and a button variant for
 * each of clear, default state, live, playback and select all. Every constructor only forwards its
 * arguments to its base class, so all behaviour lives there. The default-state pair also forwards
 * a panel state, a pointer to a button text key and a bitmap name.
 */
#pragma warning disable 109



namespace GuiClr.ImagePanel
{
#pragma warning disable 109


  public class ImagePanelClearMenuCommand : ow
  {
    public ImagePanelClearMenuCommand(ImagePanel pImagePanel) : base(pImagePanel)
    { 
            
    }
  }
  public class ImagePanelClearButtonCommand : ox
  {
    public ImagePanelClearButtonCommand(ImagePanel pImagePanel) : base(pImagePanel)
    { 
            
    }
  }
  public class ImagePanelDefaultStateMenuCommand : oy
  {
    /// <summary>
    /// The buttonTextKey pointer and the other arguments reach the base constructor unchanged; this
    /// class stores nothing itself.
    /// </summary>
    public unsafe ImagePanelDefaultStateMenuCommand( ImagePanel pImagePanel, ImagePanelState_t defaultState, global::std.l* buttonTextKey, string pButtonBitmapName) : base( pImagePanel, defaultState, buttonTextKey, pButtonBitmapName)
    { 
    }
  }

  public class ImagePanelDefaultStateButtonCommand : oz
  {
    public unsafe ImagePanelDefaultStateButtonCommand( ImagePanel pImagePanel, ImagePanelState_t defaultState, global::std.l* buttonTextKey, string pButtonBitmapName) : base( pImagePanel, defaultState, buttonTextKey, pButtonBitmapName)
    { 
    }
  }

  public class ImagePanelLiveMenuCommand : pa
  {
    public ImagePanelLiveMenuCommand(ImagePanel pImagePanel) : base(pImagePanel)
    { 
            
    }
  }
  public class ImagePanelLiveButtonCommand : pb
  {
    public ImagePanelLiveButtonCommand(ImagePanel pImagePanel) : base(pImagePanel)
    { 
            
    }
  }
  public class ImagePanelPlaybackMenuCommand : pc
  {
    public ImagePanelPlaybackMenuCommand(ImagePanel pImagePanel) : base(pImagePanel)
    { 
            
    }
  }
  public class ImagePanelPlaybackButtonCommand : pd
  {
    public ImagePanelPlaybackButtonCommand(ImagePanel pImagePanel) : base(pImagePanel)
    { 
            
    }
  }

  public class ImagePanelSelectAllMenuCommand : pe
  {
    public ImagePanelSelectAllMenuCommand(ImagePanel pImagePanel) : base(pImagePanel)
    { 
            
    }
  }

  public class ImagePanelSelectAllButtonCommand : pg
  {
    public ImagePanelSelectAllButtonCommand(ImagePanel pImagePanel) : base(pImagePanel)
    { 
            
    }
  }


  #pragma warning restore 109
}
