/*
 * List view row for one email recipient, which is a user, a user group or a plain address. The row
 * draws only its label, next to an icon chosen from bitmaps shared by all rows.
 */
using System.Collections.Generic;
using System.Drawing;

using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;

using If;

namespace GuiClr.Client.Controls
{
  // ==========================================================================
  internal class EmailAddressItem : Base.Controls.ListViewItem
  {
    public EmailAddressItem(string pLabel, uint userId, uint groupId)
    {
      m_userId = userId;
      m_groupId = groupId;
      m_pLabel = pLabel;
      // A nonzero user id wins even if the group id is also nonzero. Only when both ids are zero
      // is the item shown as a plain address.
      if (m_userId != 0)
      {
        m_pImage = ms_pUserImage;
      }
      else if (m_groupId != 0)
      {
        m_pImage = ms_pUserGroupImage;
      }
      else
      {
        m_pImage = ms_pAddressImage;
      }
    }

    public string Label
    {
      get
      {
        return m_pLabel;
      }
    }

    public uint UserId
    {
      get
      {
        return m_userId;
      }
    }

    public uint GroupId
    {
      get
      {
        return m_groupId;
      }
    }

    public override void Draw(Graphics pGraphics, ref Rectangle bounds, List<ColumnSize> pColumnSizes)
    {
      // Only a single label column is drawn, whatever column sizes are passed in.
      DrawColumn_(pGraphics, m_pLabel, m_pImage, ref bounds, null, false);
    }

    // ------------
    private string m_pAddress;
    private uint m_userId;
    private uint m_groupId;
    private string m_pLabel;
    private Bitmap m_pImage;

    /// <summary>
    /// The icons are loaded once, when the type is initialized, and every item references the same
    /// Bitmap instances.
    /// </summary>
    private static Bitmap ms_pAddressImage = ResourceLoader.GetBitmap("EmailSmall");
    private static Bitmap ms_pUserImage = ResourceLoader.GetBitmap("UserSmall");
    private static Bitmap ms_pUserGroupImage = ResourceLoader.GetBitmap("UserGroupSmall");
  }
}
