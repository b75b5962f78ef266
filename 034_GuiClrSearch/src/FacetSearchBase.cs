using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace GuiClr.Search
{
	/// <summary>
	/// This is a base class for both FacetGroups and FacetCategories.
	/// Both are a root of a FacetTree and both can have Children,
	/// but that's the end of their similarities.
	/// </summary>
	public abstract class FacetSearchBase<T> : ProxyBase, IFacetSearchAcceptsVisitor where T : IFacetSearchAcceptsVisitor
	{
		protected FacetSearchBase()
		{
			Children = new List<T>();
		}

		public IList<T> Children { get; protected set; }

		public virtual bool IsSupported
		{
			get { return Children.Any( child => child.IsSupported ); }
		}

		public void Accept(IFacetTagVisitor visitor)
		{
			foreach ( T child in Children )
			{
				child.Accept( visitor );
			}

			// IsSupported depends on the children, so the change is raised only after every child
			// has accepted the visitor.
			RaisePropertyChanged_( () => IsSupported );
		}
	}
}
