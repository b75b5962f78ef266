/*
 * Defines selectable search tags and concrete tags for clothing and vehicle attributes. Each tag
 * keeps a selection flag and a support flag, and when either one actually changes it calls every
 * attached observer: UpdateTagSelection for selection and UpdateCapabilities for support. Visitors
 * reach a tag through Accept, which passes the tag itself to the visitor. The concrete tags only
 * set a resource key and a FacetTag that pairs the caller's facet id with a fixed value string.
 */
using System.Collections.Generic;

namespace GuiClr.Search
{
	public abstract class TagBase : ProxyBase, IFacetSearchAcceptsVisitor, IFacetSearch, IFacetTagObserverable
	{
		private string m_resourceKey;
		private bool m_bIsSelected;
		private bool m_bIsSupported;
		/// <summary>
		/// Protected so each concrete tag can build its FacetTag in its own constructor; it stays
		/// null until then.
		/// </summary>
		protected FacetTag m_facetTag;
		/// <summary>
		/// Observers are kept in attach order and are called in that order on each notification.
		/// </summary>
		private readonly List<IFacetTagObserver> m_observers = new List<IFacetTagObserver>();

		protected TagBase( string facetId )
		{
		}

		public string ResourceKey
		{
			get => m_resourceKey;
			protected set => m_resourceKey = value;
		}

		public bool IsSelected
		{
			get => m_bIsSelected;
			set
			{
				// Observers are notified only when SetValue_ reports a change, so setting the same
				// value again sends nothing.
				if( SetValue_( ref m_bIsSelected, value, () => IsSelected ) )
				{
					NotifyTagsSelectionChanged();
				}
			}
		}

		public bool IsSupported
		{
			get => m_bIsSupported;
			set
			{
				// Same rule as IsSelected, but the observers are asked to refresh capabilities
				// instead of selection.
				if( SetValue_( ref m_bIsSupported, value, () => IsSupported ) )
				{
					NotifySupportedChanged();
				}
			}
		}

		public FacetTag FacetTag => m_facetTag;

		/// <summary>
		/// Double dispatch: the visitor receives this tag and decides what to do with it.
		/// </summary>
		public void Accept( IFacetTagVisitor visitor )
		{
			visitor.Visit( this );
		}

		public void Attach( IFacetTagObserver observer )
		{
			// Duplicates are not checked, so attaching the same observer twice makes it receive
			// every notification twice.
			m_observers.Add( observer );
		}

		public void Detach( IFacetTagObserver observer )
		{
			// List.Remove drops only the first matching entry and does nothing if the observer is
			// absent; one call undoes one Attach.
			m_observers.Remove( observer );
		}

		public void NotifySupportedChanged()
		{
			// An observer must not attach or detach during this loop, because enumerating a List
			// throws InvalidOperationException when the list changes.
			foreach( var observer in m_observers )
			{
				observer.UpdateCapabilities();
			}
		}

		public void NotifyTagsSelectionChanged()
		{
			// Also called by the IsSelected setter after a real change, and it is public so
			// callers can force a refresh.
			foreach( var observer in m_observers )
			{
				observer.UpdateTagSelection();
			}
		}
	}

	/// <summary>
	/// Each concrete tag passes the facet id to its base, sets a localization key, and builds its
	/// FacetTag from that facet id plus a fixed value string; only that value string tells the tags
	/// within one facet apart.
	/// </summary>
	public class UpperBodyClothingColorBeige : ImageTag
	{
		public UpperBodyClothingColorBeige( string facetId )
			: base( facetId )
		{
			ResourceKey = "FacetSearchUpperBodyClothingColorBeige";
			m_facetTag = new FacetTag( facetId, @"BEIGE" );
		}
	}

	public class UpperBodyClothingColorBlack : ImageTag
	{
		public UpperBodyClothingColorBlack( string facetId )
			: base( facetId )
		{
			ResourceKey = "FacetSearchUpperBodyClothingColorBlack";
			m_facetTag = new FacetTag( facetId, @"BLACK" );
		}
	}

	public class UpperBodyClothingColorBrown : ImageTag
	{
		public UpperBodyClothingColorBrown( string facetId )
			: base( facetId )
		{
			ResourceKey = "FacetSearchUpperBodyClothingColorBrown";
			m_facetTag = new FacetTag( facetId, @"BROWN" );
		}
	}

	public class UpperBodyClothingColorGreen : ImageTag
	{
		public UpperBodyClothingColorGreen( string facetId )
			: base( facetId )
		{
			ResourceKey = "FacetSearchUpperBodyClothingColorGreen";
			m_facetTag = new FacetTag( facetId, @"GREEN" );
		}
	}

	public class UpperBodyClothingColorGrey : ImageTag
	{
		public UpperBodyClothingColorGrey( string facetId )
			: base( facetId )
		{
			ResourceKey = "FacetSearchUpperBodyClothingColorGrey";
			m_facetTag = new FacetTag( facetId, @"GREY" );
		}
	}

	public class UpperBodyClothingColorLightBlue : ImageTag
	{
		public UpperBodyClothingColorLightBlue( string facetId )
			: base( facetId )
		{
			ResourceKey = "FacetSearchUpperBodyClothingColorLightBlue";
			m_facetTag = new FacetTag( facetId, @"LIGHT_BLUE" );
		}
	}

	public class UpperBodyClothingColorNavyBlue : ImageTag
	{
		public UpperBodyClothingColorNavyBlue( string facetId )
			:base( facetId )
		{
			ResourceKey = "FacetSearchUpperBodyClothingColorNavyBlue";
			// The value string sent here is DARK_BLUE, so the class name and the tag value do not
			// have to match.
			m_facetTag = new FacetTag( facetId, @"DARK_BLUE" );
		}
	}

	public class UpperBodyClothingColorOrange : ImageTag
	{
		public UpperBodyClothingColorOrange( string facetId )
			: base( facetId )
		{
			ResourceKey = "FacetSearchUpperBodyClothingColorOrange";
			m_facetTag = new FacetTag( facetId, @"ORANGE" );
		}
	}

	public class UpperBodyClothingColorPink : ImageTag
	{
		public UpperBodyClothingColorPink( string facetId )
			: base( facetId )
		{
			ResourceKey = "FacetSearchUpperBodyClothingColorPink";
			m_facetTag = new FacetTag( facetId, @"PINK" );
		}
	}

	public class UpperBodyPatternPlaid : ImageTag
	{
		public UpperBodyPatternPlaid( string facetId )
			: base( facetId )
		{
			ResourceKey = "FacetSearchUpperBodyPatternPlaid";
			// Pattern tags use the same FacetTag shape as the colors; which facet they belong to
			// depends only on the facet id the caller passes in.
			m_facetTag = new FacetTag( facetId, @"PLAID" );
		}
	}

	public class UpperBodyClothingColorPurple : ImageTag
	{
		public UpperBodyClothingColorPurple( string facetId )
			: base( facetId )
		{
			ResourceKey = "FacetSearchUpperBodyClothingColorPurple";
			m_facetTag = new FacetTag( facetId, @"PURPLE" );
		}
	}

	public class UpperBodyClothingColorRed : ImageTag
	{
		public UpperBodyClothingColorRed( string facetId )
			: base( facetId )
		{
			ResourceKey = "FacetSearchUpperBodyClothingColorRed";
			m_facetTag = new FacetTag( facetId, @"RED" );
		}
	}

	public class UpperBodyPatternStriped : ImageTag
	{
		public UpperBodyPatternStriped( string facetId )
			: base( facetId )
		{
			ResourceKey = "FacetSearchUpperBodyPatternStriped";
			m_facetTag = new FacetTag( facetId, @"STRIPED" );
		}
	}

	public class UpperBodyClothingColorWhite : ImageTag
	{
		public UpperBodyClothingColorWhite( string facetId )
			: base( facetId )
		{
			ResourceKey = "FacetSearchUpperBodyClothingColorWhite";
			m_facetTag = new FacetTag( facetId, @"WHITE" );
		}
	}

	public class UpperBodyClothingColorYellow : ImageTag
	{
		public UpperBodyClothingColorYellow( string facetId )
			:base( facetId )
		{
			ResourceKey = "FacetSearchUpperBodyClothingColorYellow";
			m_facetTag = new FacetTag( facetId, @"YELLOW" );
		}
	}

	public class UpperBodyClothingItemCoat : ImageTag
	{
		public UpperBodyClothingItemCoat( string facetId )
			: base( facetId )
		{
			ResourceKey = "FacetSearchUpperBodyClothingItemCoat";
			m_facetTag = new FacetTag( facetId, @"COAT" );
		}
	}

	public class UpperBodyClothingItemHoodie : ImageTag
	{
		public UpperBodyClothingItemHoodie( string facetId )
			:base( facetId )
		{
			ResourceKey = "FacetSearchUpperBodyClothingItemHoodie";
			m_facetTag = new FacetTag( facetId, @"HOODIE" );
		}
	}

	public class UpperBodyClothingItemLongSleeved : ImageTag
	{
		public UpperBodyClothingItemLongSleeved( string facetId )
			: base( facetId )
		{
			ResourceKey = "FacetSearchUpperBodyClothingItemLongSleeved";
			// The value carries a _SHIRT suffix that the class name leaves out.
			m_facetTag = new FacetTag( facetId, @"LONG_SLEEVED_SHIRT" );
		}
	}

	public class UpperBodyClothingItemShortSleeved : ImageTag
	{
		public UpperBodyClothingItemShortSleeved( string facetId )
			: base( facetId )
		{
			ResourceKey = "FacetSearchUpperBodyClothingItemShortSleeved";
			m_facetTag = new FacetTag( facetId, @"SHORT_SLEEVED_SHIRT" );
		}
	}

	public class UpperBodyClothingItemSleeveless : ImageTag
	{
		public UpperBodyClothingItemSleeveless( string facetId )
			:base( facetId )
		{
			ResourceKey = "FacetSearchUpperBodyClothingItemSleeveless";
			m_facetTag = new FacetTag( facetId, @"SLEEVELESS_SHIRT" );
		}
	}

	public class UpperBodyClothingItemSweater : ImageTag
	{
		public UpperBodyClothingItemSweater( string facetId )
			:base( facetId )
		{
			ResourceKey = "FacetSearchUpperBodyClothingItemSweater";
			m_facetTag = new FacetTag( facetId, @"SWEATER" );
		}
	}

	/// <summary>
	/// Uses the same RED value as the upper-body red tag, so the two are told apart only by the
	/// facet id given to each.
	/// </summary>
	public class VehicleColorRed : ImageTag
	{
		public VehicleColorRed( string facetId )
			: base( facetId )
		{
			ResourceKey = "FacetSearchVehicleColorRed";
			m_facetTag = new FacetTag( facetId, @"RED" );
		}
	}
}
