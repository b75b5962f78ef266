/*
 * Declares a disposable factory that builds Telerik diagram node view models from a sequence of
 * cluster infos.
 */
namespace GuiClr.ViewWindow.FocusAttention.GridView
{
   using GuiClr.App;
   using Telerik.Windows.Controls.Diagrams.Extensions.ViewModels;
   using System;
   using System.Collections.Generic;

   public interface IFocusAttentionNodesFactory : IDisposable
   {
      List<NodeViewModelBase> CreateNodes(IEnumerable<ClusterInfo> clusters);
   }
}
