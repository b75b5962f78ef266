/*
 * Declares a disposable factory that turns focus-attention events into cards, including preview
 * cards.
 */
namespace GuiClr.ViewWindow.FocusAttention.GridView
{
   using GuiClr.App.FocusAttention;
   using System;

   public interface IFocusAttentionImagePanelFactory : IDisposable
   {
      /// <summary>
      /// isSidebarCard defaults to true when omitted.
      /// </summary>
      IFocusAttentionCard CreatePanel(IFocusAttentionEvent foaEvent, bool isActive, bool isSidebarCard = true);

      IFocusAttentionCard CreatePreviewPanel(IFocusAttentionEvent foaEvent);
   }
}
