/*
 * Container node for a diagram group named by a backslash-separated key. It shows the key's last
 * segment and keeps the full path, with arrows between segments, as its details.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls.Diagrams.Extensions.ViewModels;

namespace GuiClr.ViewWindow.FocusAttention.GridView
{
    public class FocusAttentionGroupViewModel : ContainerNodeViewModelBase<FocusAttentionNodeViewModel>, IDetailsText
    {
        public FocusAttentionGroupViewModel(string groupKey)
        {
            // For example, "Site\Floor 2" gives content "Floor 2" and details "Site⏵Floor 2".
            var keyParts = groupKey.Split('\\').ToList();
            Details = groupKey.Replace('\\', '⏵');
            this.Content = keyParts.LastOrDefault();
        }

        public double GroupActualWidth { get; set; }

        public string Details { get; }

        public void Dispose()
        {
            // Walks a copy, since items are removed during the loop; each item is removed before
            // it is disposed.
            foreach (var item in InternalItems.ToList())
            {
                InternalItems.Remove(item);
                item.Dispose();
                
            }

            base.Dispose();
        }
    }
}
