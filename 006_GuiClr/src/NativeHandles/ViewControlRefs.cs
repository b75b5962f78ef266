/*
 * Wraps SitesVC and InputVC objects in reference-counted holders. Taking an object raises its
 * count, and Clear lowers it once and empties the holder, so Dispose and repeated Clear calls
 * release it only once. op_MemberSelection reads the wrapped object without changing its count.
 */
using System;
using System.Windows.Forms;
using CmnClient;
using GuiClr.Base.Forms;
using GuiClr.Base.Helpers;
using GuiClr.Client.ViewControls;
using GuiClr.Maps;
using GuiClr.Client.SetupWindows;
using Eagle;
using InputVC = GuiClr.Common.ViewControls.InputVC;

namespace NativeHandles
{
// Wrapper class for the SitesVC class
internal class SitesViewControlRef : IDisposable
{
   private SitesVC m_pVC;
   private Owl.IViewControlBase m_pIVC;

   public SitesViewControlRef( SitesVC pVC ) {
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
   /// Both fields are set and cleared together; nulling them after the decrement makes later calls
   /// do nothing.
   /// </summary>
   public void Clear() {
      if( m_pVC!=null ) {
         Owl.IViewControlBase pIVC = m_pIVC;
         if( pIVC!=null ) {
            pIVC.DecreaseRefCount();
            m_pIVC = null;
            m_pVC = null;
         }
      }
   }

   public SitesVC op_MemberSelection() {
      return m_pVC;
   }

   private void Assign_( SitesVC pVC ) {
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

// Wrapper class for the InputVC class
internal class InputViewControlRef : IDisposable
{
   private InputVC m_pVC;
   private IViewControlBase m_pIVC;

   // Use uninitialized smart pointer
   public InputViewControlRef() {
   }

   public InputViewControlRef( InputVC pVC ) {
      if( pVC!=null ) {
         m_pVC = pVC;
         m_pIVC = pVC;
         pVC.IncreaseRefCount();
      }
   }

   private void Destruct_() {
      Clear();
   }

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

   public InputVC op_MemberSelection() {
      return m_pVC;
   }

   /// <summary>
   /// Takes another holder's object. The new count is raised before the old one is lowered, so
   /// assigning a holder to itself, or to one with the same object, keeps the count steady (1 goes
   /// to 2, then back to 1) instead of freeing the object in between. An empty other leaves this
   /// holder empty.
   /// </summary>
   public InputViewControlRef op_Assign( InputViewControlRef other ) {
      // Saved first because the fields are overwritten below.
      IViewControlBase pIVC = m_pIVC;

      InputVC pOther = other.m_pVC;
      if( pOther != null ) {
         m_pVC = pOther;
         m_pIVC = pOther;
         pOther.IncreaseRefCount();
      }
      else {
         m_pVC = null;
         m_pIVC = null;
      }

      if( pIVC!=null ) {
         // Destroy old contents
         pIVC.DecreaseRefCount();
      }

      return this;
   }

   private void Assign_( InputVC pVC ) {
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
