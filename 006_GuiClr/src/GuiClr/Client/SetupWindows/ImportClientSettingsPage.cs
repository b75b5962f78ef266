/*
 * Defines a setup page, offered only for client targets, with a caption, an archive item list, an
 * overwrite warning, a wait form and a native implementation. ImportDone_ ends the wait by setting
 * the form's dialog result, and Dispose tears the page down through a chain of finally blocks.
 * MapViewControlRef keeps a MapVC alive by raising its reference count while wrapped and lowering
 * it once on Clear.
 */
using System;
using System.Drawing;
using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using GuiClr.Base.Forms;
using Eagle;
using NativeHandles;

namespace GuiClr.Client.SetupWindows
{
internal class ImportClientSettingsPage : SetupPage
{
   readonly Label                  m_caption;
   readonly ClientSettingsArchiveItemList m_archiveItems;
   readonly Label                  m_overwriteWarning;
   readonly WaitForm               m_waitForm;
   readonly ImportSettingsNativeHolder m_pNativeImpl;

   new static public bool IsAvailable( ref SetupAvailabilityInfo_t info ) {
      // Bitmask test: true only when the client bit is set, so a target type of client plus other
      // flags still passes.
      return (info.targetType & SetupTargetType_t.client)==SetupTargetType_t.client;
   }

   new static public Image GetImage() {
      return ResourceLoader.GetBitmap( "ImportSettings" );
   }

   private void Destruct_() {
      // Detaches the child controls before the fields are disposed one by one.
      Controls.Clear();
   }

   private unsafe ImportClientSettingsPageNativeImpl* NativeImpl {
      get { return m_pNativeImpl.GetRef(); }
   }

   private void ImportDone_() {
      // Setting DialogResult closes a form shown with ShowDialog, ending the wait.
      m_waitForm.DialogResult = System.Windows.Forms.DialogResult.OK;
   }

   protected override void Dispose( bool b ) {
      if( b ) {
         try {
            Destruct_();
         }
         finally {
            try {
               base.Dispose( true );
            }
            finally {
               // Each disposal sits in its own finally, so one that throws does not skip the rest.
               try {
                  m_pNativeImpl.Dispose();
               }
               finally {
                  try {
                     m_waitForm.Dispose();
                  }
                  finally {
                     try {
                        m_overwriteWarning.Dispose();
                     }
                     finally {
                        try {
                           ((IDisposable)m_archiveItems).Dispose();
                        }
                        finally {
                           m_caption.Dispose();
                        }
                     }
                  }
               }
            }
         }
      }
      else {
         base.Dispose( false );
      }
   }
}

} // GuiClr.Client.SetupWindows

namespace NativeHandles
{

internal class MapViewControlRef : IDisposable
{
   private GuiClr.Maps.MapVC m_pVC;
   private IViewControlBase m_pIVC;

   public MapViewControlRef( GuiClr.Maps.MapVC pVC ) {
      if( pVC!=null ) {
         m_pVC = pVC;
         m_pIVC = pVC;
         pVC.IncreaseRefCount();
      }
   }

   private void Destruct_() {
      Clear();
   }

   /// <summary>
   /// Lowers the count only once: both fields are nulled after the decrement, so later calls do
   /// nothing.
   /// </summary>
   public void Clear() {
      if( m_pVC!=null ) {
         IViewControlBase pIVC = m_pIVC;
         if( pIVC!=null ) {
            pIVC.DecreaseRefCount();
            m_pIVC = null;
            m_pVC = null;
         }
      }
   }

   /// <summary>
   /// Returns the wrapped object without touching its reference count.
   /// </summary>
   public GuiClr.Maps.MapVC op_MemberSelection() {
      return m_pVC;
   }

   private void Assign_( GuiClr.Maps.MapVC pVC ) {
      if( pVC!=null ) {
         m_pVC = pVC;
         m_pIVC = pVC;
         pVC.IncreaseRefCount();
      }
   }

   public void Dispose() {
      Dispose( true );
      GC.SuppressFinalize( this );
   }

   protected virtual void Dispose( bool b ) {
      if( b ) {
         Clear();
      }
      else {
         Clear();
      }
   }
}

} // NativeHandles
