// Stand-in for Telerik UI for WPF's diagram extensions (Telerik.Windows.Controls.Diagrams.Extensions, not
// served): the toolbar buttons of 018's export drawing tool and the graph view-models of its
// focus-attention grid (nodes with a position, containers of nodes, and a graph source of nodes and links).
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace Telerik.Windows.Controls.Diagrams.Extensions
{
    public class RadGeometryDropDownButton : RadDropDownButton
    {
    }

    public class RadGeometryRadioButton : RadioButton
    {
    }
}

namespace Telerik.Windows.Controls.Diagrams.Extensions.ViewModels
{
    public class NodeViewModelBase : ViewModelBase
    {
        private Point m_position;
        private object m_content;

        public Point Position
        {
            get => m_position;
            set { m_position = value; OnPropertyChanged(nameof(Position)); }
        }

        public object Content
        {
            get => m_content;
            set { m_content = value; OnPropertyChanged(nameof(Content)); }
        }
    }

    public class ContainerNodeViewModelBase<TNode> : NodeViewModelBase where TNode : NodeViewModelBase
    {
        public ObservableCollection<TNode> InternalItems { get; } = new ObservableCollection<TNode>();

        public void AddItem(TNode item)
        {
            InternalItems.Add(item);
        }
    }

    public class LinkViewModelBase<TNode> : ViewModelBase where TNode : NodeViewModelBase
    {
        public TNode Source { get; set; }
        public TNode Target { get; set; }
    }

    /// <summary>The nodes and links that a diagram shows through its GraphSource.</summary>
    public class ObservableGraphSourceBase<TNode, TLink> : ViewModelBase
        where TNode : NodeViewModelBase
        where TLink : LinkViewModelBase<TNode>
    {
        public ObservableCollection<TNode> InternalItems { get; } = new ObservableCollection<TNode>();

        public ObservableCollection<TLink> InternalLinks { get; } = new ObservableCollection<TLink>();

        public IEnumerable Items => InternalItems;

        public IEnumerable Links => InternalLinks;

        public virtual void AddNode(TNode node)
        {
            InternalItems.Add(node);
        }

        public virtual bool RemoveItem(TNode node)
        {
            return InternalItems.Remove(node);
        }

        public virtual void AddLink(TLink link)
        {
            InternalLinks.Add(link);
        }
    }
}
