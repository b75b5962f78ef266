using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using CmnClient;

/* =================================================================================================================*/

namespace GuiClr.ControlTemplates {
	/********************************************************************************************************************/
	//	Template types based on ComboBox
	/********************************************************************************************************************/

	/********************************************************************************************************************/

	internal unsafe class ExportTypeComboBox : System.Windows.Forms.ComboBox
	{
		/// <summary>
		/// Holds every item, hidden ones too; the base Items collection holds only the visible
		/// ones. The control owns these items and disposes them.
		/// </summary>
		protected readonly List<ExportTypeItem> m_items;
		bool m_bSuppressUpdates;

	// Construction/destruction/finalzation:
	public ExportTypeComboBox()
		{
			m_items = new List<ExportTypeItem>();
			m_bSuppressUpdates = false;

			unsafe {
				// Despite its name, the flag turns true once Construct_ has finished; if it
				// throws, the base control is disposed before the exception goes on.
				bool exceptionIsActive = false;
				try {
					Construct_( );
					exceptionIsActive = true;
				} finally {
					if ( !exceptionIsActive ) {
						base.Dispose( true );
					}
				}
			}
		}
		protected override void Dispose( bool disposing )
		{
			if ( disposing ) {
				unsafe {
					try {
						// Runs on both paths so the items are disposed and the list emptied before
						// the base control tears down.
						Destruct_( );
					} finally {
						base.Dispose( true );
					}
				}
			} else {
				unsafe {
					try {
						Destruct_( );
					} finally {
						base.Dispose( false );
					}
				}
			}
		}
		// Methods and properties (in alphabetical order):
		public void AddMappedValue( string @string, CmnClient.Export.ExportType_t* value )
		{
			// Add a mapped item to our list:
			m_items.Add( new ExportTypeItem( @string, value ) );

			// Rebuild the base ComboBox list:
			RebuildList_( );
		}
		/// <summary>
		/// Empties the list without disposing the items, so any item still in use elsewhere stays
		/// valid.
		/// </summary>
		public void Clear() {
			m_items.Clear();
			RebuildList_();
		}
		public string SelectedMappedValueString {
			get {
			// Get the string mapped to the currently-selected value:
				int n = base.SelectedIndex;
				if ( ( n >= 0 ) && ( n < Items.Count ) ) {
					ExportTypeItem item = Items[n] as ExportTypeItem;
					if ( (item) != null ) {
						return item.ToString( );
					}
				}
				return ( "" );
			}
			set {
			// Set the selected value based on a given string:
				int n;

				n = base.SelectedIndex;
				// With nothing selected, the new text is dropped without notice.
				if ( ( n >= 0 ) && ( n < Items.Count ) ) {
					ExportTypeItem item = Items[n] as ExportTypeItem;
					if ( (item) != null ) {
						// Renames the selected item in place; the rebuild is what makes the new
						// text show, because the list draws each item through ToString().
						item.SetString( value );

						// Rebuild the base ComboBox list:
						RebuildList_( );
					}
				}
			}
		}
		public CmnClient.Export.ExportType_t SelectedMappedValue {
			get {
				int n = base.SelectedIndex;
				if ( ( n >= 0 ) && ( n < Items.Count ) ) {
					ExportTypeItem item = Items[n] as ExportTypeItem;
					if ( (item) != null ) {
						return ( item.Value );
					}
				}
				// Zero is returned both for no selection and for an item whose value is zero;
				// callers cannot tell these apart.
				return ( (CmnClient.Export.ExportType_t)(0) );
			}
			// Private because it only searches the visible entries, and a value found in none of
			// them leaves SelectedIndex as it was.
			private set {
				// Select the first item mapped to the given value:
				for ( int i = 0; i < Items.Count; i++ ) {
					ExportTypeItem item = Items[i] as ExportTypeItem;
					if ( (item) != null ) {
						CmnClient.Export.ExportType_t itemValue = item.Value;
						// Stops at the first match, so with two entries for one value the later
						// one can never be restored.
						if ( Equals_( &itemValue, &value ) ) {
							SelectedIndex = i;
							return;
						}
					}
				}
			}
		}
		public bool SuppressUpdates {
			get { return( m_bSuppressUpdates ); }
			set {
				// Only a real change calls BeginUpdate or EndUpdate, which keeps the two calls
				// paired; setting true twice would otherwise nest them.
				if ( m_bSuppressUpdates != value ) {

					// Change flags...
					m_bSuppressUpdates = value;

					// Handle flag update regardless:
					if ( value ) {
						// Prevent updates:
						base.BeginUpdate( );
					} else {
						// Enable updates:
						base.EndUpdate( );

						// Rebuild the base ComboBox list:
						RebuildList_( );
					}
				}
			}
		}

		/****************************************************************************************************************/
		//	Internal methods and properties
		/****************************************************************************************************************/

		protected void RebuildList_( )
		{
			// Nothing here runs while SuppressUpdates is set; turning the flag off calls this
			// again, so edits made in between are shown in one pass.
			if ( !(m_bSuppressUpdates) ) {
				/*
				Remember the index of selection before we call Clear( ), cause
				apparently this list box will change this to a -1.
				*/
				int n = SelectedIndex; 
				// Zero is only a placeholder; it is read back only when n shows there was a
				// selection.
				CmnClient.Export.ExportType_t oldValue = (CmnClient.Export.ExportType_t)(0);
				if (n > -1) { 
					// Read the value before Items.Clear(), because clearing drops the selection
					// and the getter would then return zero.
					oldValue = SelectedMappedValue; 
				}
				// Only visible items go into Items, so an index into Items is not an index into
				// m_items once any item is hidden.
				base.Items.Clear( );
				foreach (ExportTypeItem i in m_items)
				{
					if ( i.Visible ) {
						base.Items.Add( i );
					}
				}

				/*
				Set the selected index back to the previously selected index, if
				there was a previous selection.
				*/
				if (n > -1)	{ 
					// Restores by value, not by index, so the choice follows its item even when
					// hiding or showing others shifts positions.
					SelectedMappedValue = oldValue; 
	
					/*
					This works, except when a previous entry of our item list is label 0 or
					when the list is empty (if no entry in the list has label 0).
					In this case SelectedIndex will be -1, but there | in the list.
					So we manually select the first entry if any.
					*/
					if (SelectedIndex == -1 && Items.Count > 0) { 
						// Falls back to the first entry when the old value is now hidden or gone.
						// With no selection before the rebuild, none is made after.
						SelectedIndex = 0; 
					}
				}
			}
		}

		private void Construct_( )
		{
			// DropDownList stops free typing, so the text shown always belongs to one of the
			// mapped items.
			DropDownStyle = ComboBoxStyle.DropDownList;
		}
		private void Destruct_( )
		{
			// Items are disposed here, which is why the list is cleared right after: nothing may
			// reach a disposed item through it.
			foreach (ExportTypeItem i in m_items)
			{
				if ( i != null ) {
					i.Dispose( );
				}
			}
			m_items.Clear( );
		}
		/// <summary>
		/// Compares through pointers so every combo box type shares one shape; it reads only the
		/// two values passed in.
		/// </summary>
		private bool Equals_( CmnClient.Export.ExportType_t* first, CmnClient.Export.ExportType_t* second )
		{
			return ( (*first) == (*second) );
		}
	}

	/********************************************************************************************************************/

	internal unsafe class ExportComprComboBox : System.Windows.Forms.ComboBox
	{
		protected readonly List<ExportComprItem> m_items;
		bool m_bSuppressUpdates;

		// Construction/destruction/finalzation:
	public ExportComprComboBox()
		{
			m_items = new List<ExportComprItem>();
			m_bSuppressUpdates = false;

			unsafe {
				bool exceptionIsActive = false;
				try {
					Construct_( );
					exceptionIsActive = true;
				} finally {
					if ( !exceptionIsActive ) {
						base.Dispose( true );
					}
				}
			}
		}
		protected override void Dispose( bool disposing )
		{
			if ( disposing ) {
				unsafe {
					try {
						Destruct_( );
					} finally {
						base.Dispose( true );
					}
				}
			} else {
				unsafe {
					try {
						Destruct_( );
					} finally {
						base.Dispose( false );
					}
				}
			}
		}
		// Methods and properties (in alphabetical order):
		public void AddMappedValue( string @string, CmnClient.Export.ExportCompr_t* value )
		{
			// Add a mapped item to our list:
			m_items.Add( new ExportComprItem( @string, value ) );

			// Rebuild the base ComboBox list:
			RebuildList_( );
		}
		public string SelectedMappedValueString {
			get {
			// Get the string mapped to the currently-selected value:
				int n = base.SelectedIndex;
				if ( ( n >= 0 ) && ( n < Items.Count ) ) {
					ExportComprItem item = Items[n] as ExportComprItem;
					if ( (item) != null ) {
						return ( item.ToString( ) );
					}
				}
				return ( "" );
			}
			set {
			// Set the selected value based on a given string:
				int n;

				// Search for the value:
				n = base.SelectedIndex;
				if ( ( n >= 0 ) && ( n < Items.Count ) ) {
					// Update the item's string text to the new string text:
					ExportComprItem item = Items[n] as ExportComprItem;
					if ( (item) != null ) {
						item.SetString( value );

						// Rebuild the base ComboBox list:
						RebuildList_( );
					}
				}
			}
		}
		public CmnClient.Export.ExportCompr_t SelectedMappedValue {
			get {
				int n = base.SelectedIndex;
				if ( ( n >= 0 ) && ( n < Items.Count ) ) {
					ExportComprItem item = Items[n] as ExportComprItem;
					if ( (item) != null ) {
						return ( item.Value );
					}
				}
				return ( (CmnClient.Export.ExportCompr_t)(0) );
			}
			private set {
				// Select the first item mapped to the given value:
				for ( int i = 0; i < Items.Count; i++ ) {
					ExportComprItem item = Items[i] as ExportComprItem;
					if ( (item) != null ) {
						CmnClient.Export.ExportCompr_t itemValue = item.Value;
						if ( Equals_( &itemValue, &value ) ) {
							SelectedIndex = i;
							return;
						}
					}
				}
			}
		}
		public bool SuppressUpdates {
			get { return( m_bSuppressUpdates ); }
			set {
				if ( m_bSuppressUpdates != value ) {
					m_bSuppressUpdates = value;
					if ( value ) {
						// Prevent updates:
						base.BeginUpdate( );
					} else {
						// Enable updates:
						base.EndUpdate( );

						// Rebuild the base ComboBox list:
						RebuildList_( );
					}
				}
			}
		}

		/****************************************************************************************************************/
		//	Internal methods and properties
		/****************************************************************************************************************/

		protected void RebuildList_( )
		{
			// The same rebuild as in the export type list: values are stored before clearing and
			// restored by value, not by index.
			if ( !(m_bSuppressUpdates) ) {
				/*
				Remember the index of selection before we call Clear( ), cause
				apparently this list box will change this to a -1.
				*/
				int n = SelectedIndex; 
				CmnClient.Export.ExportCompr_t oldValue = (CmnClient.Export.ExportCompr_t)(0);
				if (n > -1) { 
					oldValue = SelectedMappedValue; 
				}
				base.Items.Clear( );
				foreach (ExportComprItem i in m_items)
				{
					if ( i.Visible ) {
						base.Items.Add( i );
					}
				}

				/*
				Set the selected index back to the previously selected index, if
				there was a previous selection.
				*/
				if (n > -1)	{ 
					// If the old value is hidden now, nothing matches here, and the check below
					// picks entry 0.
					SelectedMappedValue = oldValue; 
	
					/*
					This works, except when a previous entry of our item list is label 0 or
					when the list is empty (if no entry in the list has label 0).
					In this case SelectedIndex will be -1, but there | in the list.
					So we manually select the first entry if any.
					*/
					if (SelectedIndex == -1 && Items.Count > 0) { 
						SelectedIndex = 0; 
					}
				}
			}
		}

		private void Construct_( )
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
		}
		private void Destruct_( )
		{
			foreach (ExportComprItem i in m_items)
			{
				if ( i != null ) {
					i.Dispose( );
				}
			}
			m_items.Clear( );
		}
		private bool Equals_( CmnClient.Export.ExportCompr_t* first, CmnClient.Export.ExportCompr_t* second )
		{
			return ( (*first) == (*second) );
		}
	}

	/********************************************************************************************************************/

	internal unsafe class ExportCodingComboBox : System.Windows.Forms.ComboBox
	{
		protected readonly List<ExportCodingItem> m_items;
		bool m_bSuppressUpdates;

		// Construction/destruction/finalzation:
	public ExportCodingComboBox()
		{
			m_items = new List<ExportCodingItem>();
			m_bSuppressUpdates = false;

			unsafe {
				bool exceptionIsActive = false;
				try {
					Construct_( );
					exceptionIsActive = true;
				} finally {
					if ( !exceptionIsActive ) {
						base.Dispose( true );
					}
				}
			}
		}
		protected override void Dispose( bool disposing )
		{
			if ( disposing ) {
				unsafe {
					try {
						Destruct_( );
					} finally {
						base.Dispose( true );
					}
				}
			} else {
				unsafe {
					try {
						Destruct_( );
					} finally {
						base.Dispose( false );
					}
				}
			}
		}
		// Methods and properties (in alphabetical order):
		public void AddMappedValue( string @string, CmnClient.Export.ExportCoding_t* value )
		{
			// Add a mapped item to our list:
			m_items.Add( new ExportCodingItem( @string, value ) );

			// Rebuild the base ComboBox list:
			RebuildList_( );
		}
		public string SelectedMappedValueString {
			get {
			// Get the string mapped to the currently-selected value:
				int n = base.SelectedIndex;
				if ( ( n >= 0 ) && ( n < Items.Count ) ) {
					ExportCodingItem item = Items[n] as ExportCodingItem;
					if ( (item) != null ) {
						return ( item.ToString( ) );
					}
				}
				return ( "" );
			}
			set {
			// Set the selected value based on a given string:
				int n;

				// Search for the value:
				n = base.SelectedIndex;
				if ( ( n >= 0 ) && ( n < Items.Count ) ) {
					// Update the item's string text to the new string text:
					ExportCodingItem item = Items[n] as ExportCodingItem;
					if ( (item) != null ) {
						item.SetString( value );

						// Rebuild the base ComboBox list:
						RebuildList_( );
					}
				}
			}
		}
		public CmnClient.Export.ExportCoding_t SelectedMappedValue {
			get {
				int n = base.SelectedIndex;
				if ( ( n >= 0 ) && ( n < Items.Count ) ) {
					ExportCodingItem item = Items[n] as ExportCodingItem;
					if ( (item) != null ) {
						return ( item.Value );
					}
				}
				return ( (CmnClient.Export.ExportCoding_t)(0) );
			}
			private set {
				// Select the first item mapped to the given value:
				for ( int i = 0; i < Items.Count; i++ ) {
					ExportCodingItem item = Items[i] as ExportCodingItem;
					if ( (item) != null ) {
						CmnClient.Export.ExportCoding_t itemValue = item.Value;
						if ( Equals_( &itemValue, &value ) ) {
							SelectedIndex = i;
							return;
						}
					}
				}
			}
		}
		public bool SuppressUpdates {
			get { return( m_bSuppressUpdates ); }
			set {
				if ( m_bSuppressUpdates != value ) {
					m_bSuppressUpdates = value;
					if ( value ) {
						// Prevent updates:
						base.BeginUpdate( );
					} else {
						// Enable updates:
						base.EndUpdate( );

						// Rebuild the base ComboBox list:
						RebuildList_( );
					}
				}
			}
		}

		/****************************************************************************************************************/
		//	Internal methods and properties
		/****************************************************************************************************************/

		protected void RebuildList_( )
		{
			// The same rebuild and restore rules as the other lists; the selection comes back only
			// when one existed before.
			if ( !(m_bSuppressUpdates) ) {
				/*
				Remember the index of selection before we call Clear( ), cause
				apparently this list box will change this to a -1.
				*/
				int n = SelectedIndex; 
				CmnClient.Export.ExportCoding_t oldValue = (CmnClient.Export.ExportCoding_t)(0);

				if (n > -1) { 
					oldValue = SelectedMappedValue; 
				}
				base.Items.Clear( );
				foreach (ExportCodingItem i in m_items)
				{
					if ( i.Visible ) {
						base.Items.Add( i );
					}
				}

				/*
				Set the selected index back to the previously selected index, if
				there was a previous selection.
				*/
				if (n > -1)	{ 
					SelectedMappedValue = oldValue; 
	
					/*
					This works, except when a previous entry of our item list is label 0 or
					when the list is empty (if no entry in the list has label 0).
					In this case SelectedIndex will be -1, but there | in the list.
					So we manually select the first entry if any.
					*/
					if (SelectedIndex == -1 && Items.Count > 0) { 
						SelectedIndex = 0; 
					}
				}
			}
		}

		private void Construct_( )
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
		}
		private void Destruct_( )
		{
			foreach (ExportCodingItem i in m_items)
			{
				if ( i != null ) {
					i.Dispose( );
				}
			}
			m_items.Clear( );
		}
		private bool Equals_( CmnClient.Export.ExportCoding_t* first, CmnClient.Export.ExportCoding_t* second )
		{
			return ( (*first) == (*second) );
		}
	}

	/********************************************************************************************************************/

	internal unsafe class ByteValueComboBox : System.Windows.Forms.ComboBox
	{
		protected readonly List<ByteValueItem> m_items;
		bool m_bSuppressUpdates;

		// Construction/destruction/finalzation:
	public ByteValueComboBox()
		{
			m_items = new List<ByteValueItem>();
			m_bSuppressUpdates = false;

			unsafe {
				bool exceptionIsActive = false;
				try {
					Construct_( );
					exceptionIsActive = true;
				} finally {
					if ( !exceptionIsActive ) {
						base.Dispose( true );
					}
				}
			}
		}
		protected override void Dispose( bool disposing )
		{
			if ( disposing ) {
				unsafe {
					try {
						Destruct_( );
					} finally {
						base.Dispose( true );
					}
				}
			} else {
				unsafe {
					try {
						Destruct_( );
					} finally {
						base.Dispose( false );
					}
				}
			}
		}
		// Methods and properties (in alphabetical order):
		public void AddMappedValue( string @string, byte* value )
		{
			// Add a mapped item to our list:
			m_items.Add( new ByteValueItem( @string, value ) );

			// Rebuild the base ComboBox list:
			RebuildList_( );
		}
		public string SelectedMappedValueString {
			get {
			// Get the string mapped to the currently-selected value:
				int n = base.SelectedIndex;
				if ( ( n >= 0 ) && ( n < Items.Count ) ) {
					ByteValueItem item = Items[n] as ByteValueItem;
					if ( (item) != null ) {
						return ( item.ToString( ) );
					}
				}
				return ( "" );
			}
			set {
			// Set the selected value based on a given string:
				int n;

				n = base.SelectedIndex;
				if ( ( n >= 0 ) && ( n < Items.Count ) ) {
					ByteValueItem item = Items[n] as ByteValueItem;
					if ( (item) != null ) {
						item.SetString( value );

						// Rebuild the base ComboBox list:
						RebuildList_( );
					}
				}
			}
		}
		public byte SelectedMappedValue {
			get {
				int n = base.SelectedIndex;
				if ( ( n >= 0 ) && ( n < Items.Count ) ) {
					ByteValueItem item = Items[n] as ByteValueItem;
					if ( (item) != null ) {
						return ( item.Value );
					}
				}
				return ( ((byte)(0)) );
			}
			private set {
				// Select the first item mapped to the given value:
				for ( int i = 0; i < Items.Count; i++ ) {
					ByteValueItem item = Items[i] as ByteValueItem;
					if ( (item) != null ) {
						byte itemValue = item.Value;
						if ( Equals_( &itemValue, &value ) ) {
							SelectedIndex = i;
							return;
						}
					}
				}
			}
		}
		public bool SuppressUpdates {
			get { return( m_bSuppressUpdates ); }
			set {
				if ( m_bSuppressUpdates != value ) {

					// Change flags...
					m_bSuppressUpdates = value;

					// Handle flag update regardless:
					if ( value ) {
						// Prevent updates:
						base.BeginUpdate( );
					} else {
						// Enable updates:
						base.EndUpdate( );

						// Rebuild the base ComboBox list:
						RebuildList_( );
					}
				}
			}
		}

		/****************************************************************************************************************/
		//	Internal methods and properties
		/****************************************************************************************************************/

		protected void RebuildList_( )
		{
			if ( !(m_bSuppressUpdates) ) {
				/*
				Remember the index of selection before we call Clear( ), cause
				apparently this list box will change this to a -1.
				*/
				int n = SelectedIndex; 
				// Zero is only a placeholder, since a byte entry may itself map to zero; it is
				// only read when n is not negative.
				byte oldValue = 0;
				if (n > -1) { 
					oldValue = SelectedMappedValue; 
				}
				base.Items.Clear( );
				foreach (ByteValueItem i in m_items)
				{
					if ( i.Visible ) {
						base.Items.Add( i );
					}
				}

				/*
				Set the selected index back to the previously selected index, if
				there was a previous selection.
				*/
				if (n > -1)	{ 
					SelectedMappedValue = oldValue; 
	
					/*
					This works, except when a previous entry of our item list is label 0 or
					when the list is empty (if no entry in the list has label 0).
					In this case SelectedIndex will be -1, but there | in the list.
					So we manually select the first entry if any.
					*/
					if (SelectedIndex == -1 && Items.Count > 0) { 
						SelectedIndex = 0; 
					}
				}
			}
		}

		private void Construct_( )
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
		}
		private void Destruct_( )
		{
			foreach (ByteValueItem i in m_items)
			{
				if ( i != null ) {
					i.Dispose( );
				}
			}
			m_items.Clear( );
		}
		private bool Equals_( byte* first, byte* second )
		{
			return ( (*first) == (*second) );
		}

		/// <summary>
		/// Like the export type list, this empties the list without disposing its items.
		/// </summary>
		public void Clear() {
			m_items.Clear();
			RebuildList_();
		}
	}

	/********************************************************************************************************************/

	internal unsafe class UInt64ValueComboBox : System.Windows.Forms.ComboBox
	{
		protected readonly List<UInt64ValueItem> m_items;
		bool m_bSuppressUpdates;

		// Construction/destruction/finalzation:
	public UInt64ValueComboBox()
		{
			m_items = new List<UInt64ValueItem>();
			m_bSuppressUpdates = false;

			unsafe {
				bool exceptionIsActive = false;
				try {
					Construct_( );
					exceptionIsActive = true;
				} finally {
					if ( !exceptionIsActive ) {
						base.Dispose( true );
					}
				}
			}
		}
		protected override void Dispose( bool disposing )
		{
			if ( disposing ) {
				unsafe {
					try {
						Destruct_( );
					} finally {
						base.Dispose( true );
					}
				}
			} else {
				unsafe {
					try {
						Destruct_( );
					} finally {
						base.Dispose( false );
					}
				}
			}
		}
		// Methods and properties (in alphabetical order):
		public void AddMappedValue( string @string, ulong* value )
		{
			// Add a mapped item to our list:
			m_items.Add( new UInt64ValueItem( @string, value ) );

			// Rebuild the base ComboBox list:
			RebuildList_( );
		}
		public string SelectedMappedValueString {
			get {
			// Get the string mapped to the currently-selected value:
				int n = base.SelectedIndex;
				if ( ( n >= 0 ) && ( n < Items.Count ) ) {
					UInt64ValueItem item = Items[n] as UInt64ValueItem;
					if ( (item) != null ) {
						return ( item.ToString( ) );
					}
				}
				return ( "" );
			}
			set {
			// Set the selected value based on a given string:
				int n;

				n = base.SelectedIndex;
				if ( ( n >= 0 ) && ( n < Items.Count ) ) {
					UInt64ValueItem item = Items[n] as UInt64ValueItem;
					if ( (item) != null ) {
						item.SetString( value );

						// Rebuild the base ComboBox list:
						RebuildList_( );
					}
				}
			}
		}
		public ulong SelectedMappedValue {
			get {
				int n = base.SelectedIndex;
				if ( ( n >= 0 ) && ( n < Items.Count ) ) {
					UInt64ValueItem item = Items[n] as UInt64ValueItem;
					if ( (item) != null ) {
						return ( item.Value );
					}
				}
				return ( (ulong)(0) );
			}
			private set {
				// Select the first item mapped to the given value:
				for ( int i = 0; i < Items.Count; i++ ) {
					UInt64ValueItem item = Items[i] as UInt64ValueItem;
					if ( (item) != null ) {
						ulong itemValue = item.Value;
						if ( Equals_( &itemValue, &value ) ) {
							SelectedIndex = i;
							return;
						}
					}
				}
			}
		}
		public bool SuppressUpdates {
			get { return( m_bSuppressUpdates ); }
			set {
				if ( m_bSuppressUpdates != value ) {

					// Change flags...
					m_bSuppressUpdates = value;

					// Handle flag update regardless:
					if ( value ) {
						// Prevent updates:
						base.BeginUpdate( );
					} else {
						// Enable updates:
						base.EndUpdate( );

						// Rebuild the base ComboBox list:
						RebuildList_( );
					}
				}
			}
		}

		/****************************************************************************************************************/
		//	Internal methods and properties
		/****************************************************************************************************************/

		protected void RebuildList_( )
		{
			if ( !(m_bSuppressUpdates) ) {
				/*
				Remember the index of selection before we call Clear( ), cause
				apparently this list box will change this to a -1.
				*/
				int n = SelectedIndex;
				ulong oldValue = 0;
				if (n > -1) { 
					oldValue = SelectedMappedValue; 
				}
				base.Items.Clear( );
				foreach (UInt64ValueItem i in m_items)
				{
					if ( i.Visible ) {
						base.Items.Add( i );
					}
				}

				/*
				Set the selected index back to the previously selected index, if
				there was a previous selection.
				*/
				if (n > -1)	{
					SelectedMappedValue = oldValue;

					/*
					This works, except when a previous entry of our item list is label 0 or
					when the list is empty (if no entry in the list has label 0).
					In this case SelectedIndex will be -1, but there | in the list.
					So we manually select the first entry if any.
					*/
					if (SelectedIndex == -1 && Items.Count > 0) {
						SelectedIndex = 0;
					}
				}
			}
		}

		private void Construct_( )
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
		}
		private void Destruct_( )
		{
			foreach (UInt64ValueItem i in m_items)
			{
				if ( i != null ) {
					i.Dispose( );
				}
			}
			m_items.Clear( );
		}
		private bool Equals_( ulong* first, ulong* second )
		{
			// Reads both values as signed 64-bit. Equality of the same bits does not depend on
			// sign, so every ulong still compares correctly.
			return ((*(long*)first) == (*(long*)second));
		}
	}

	/********************************************************************************************************************/
	//	Template items
	/********************************************************************************************************************/

	/********************************************************************************************************************/

	internal unsafe partial class ExportTypeItem : IComparable<ExportTypeItem>, IDisposable
	{
		/// <summary>
		/// Holds the display text; ToString returns it, which is how the ComboBox gets the caption
		/// it draws.
		/// </summary>
		string m_pString;
		CmnClient.Export.ExportType_t* m_pValue;
		bool m_bVisible;

		// Construction/destruction/finalzation:
		public ExportTypeItem( string pString, CmnClient.Export.ExportType_t* value )
		{
			m_pString = pString;
			{
				// The value is copied into its own unmanaged block, so the caller's pointer need
				// only be valid while the constructor runs.
				CmnClient.Export.ExportType_t* ptr = (CmnClient.Export.ExportType_t*)( Marshal.AllocHGlobal( sizeof(CmnClient.Export.ExportType_t) ).ToPointer( ) );
				m_pValue = ptr;
				if ( m_pValue != null ) {
					// Copy data from "value" to "m_pValue"...
					*((CmnClient.Export.ExportType_t*)m_pValue) = *((CmnClient.Export.ExportType_t*)value);
				}
			}
			m_bVisible = true;
		}
		// Methods and properties (in alphabetical order):
		public override string ToString( )
		{
			return( m_pString );
		}
		public void SetString( string pNewString )
		{
			m_pString = pNewString;
		}
		public CmnClient.Export.ExportType_t Value {
			// Reads through the pointer to the unmanaged block, so this is valid only while that
			// block is still allocated.
			get { return( *((CmnClient.Export.ExportType_t*)m_pValue) ); }
		}
		public bool Visible {
			get { return( m_bVisible ); }
			set { m_bVisible = value; }
		}

		/****************************************************************************************************************/
		//	Public methods and properties
		/****************************************************************************************************************/

		public virtual int CompareTo( ExportTypeItem pOther )
		{
			// Compares by display text, not by value, so sorting goes by caption and the current
			// culture.
			return ( string.Compare( this.ToString( ), pOther.ToString( ) ) );
		}
		public void Dispose( )
		{
			// This calls the Dispose(bool) overload, declared in the other part of this partial
			// class.
			Dispose( true );
			GC.SuppressFinalize( this );
	}
	}

	/********************************************************************************************************************/

	internal unsafe partial class ExportComprItem : IComparable<ExportComprItem>, IDisposable
	{
		string m_pString;
		CmnClient.Export.ExportCompr_t* m_pValue;
		bool m_bVisible;

		// Construction/destruction/finalzation:
		public ExportComprItem( string pString, CmnClient.Export.ExportCompr_t* value )
		{
			m_pString = pString;
			{
				// Each item keeps a private copy of the value in unmanaged memory, so the caller
				// may reuse its own storage afterwards.
				CmnClient.Export.ExportCompr_t* ptr = (CmnClient.Export.ExportCompr_t*)( Marshal.AllocHGlobal( sizeof(CmnClient.Export.ExportCompr_t) ).ToPointer( ) );
				m_pValue = ptr;
				if ( m_pValue != null ) {
					// Copy data from "value" to "m_pValue"...
					*((CmnClient.Export.ExportCompr_t*)m_pValue) = *((CmnClient.Export.ExportCompr_t*)value);
				}
			}
			m_bVisible = true;
		}
		// Methods and properties (in alphabetical order):
		public override string ToString( )
		{
			return( m_pString );
		}
		public void SetString( string pNewString )
		{
			m_pString = pNewString;
		}
		public CmnClient.Export.ExportCompr_t Value {
			get { return( *((CmnClient.Export.ExportCompr_t*)m_pValue) ); }
		}
		public bool Visible {
			get { return( m_bVisible ); }
			set { m_bVisible = value; }
		}

		/****************************************************************************************************************/
		//	Public methods and properties
		/****************************************************************************************************************/

		public virtual int CompareTo( ExportComprItem pOther )
		{
			return ( string.Compare( this.ToString( ), pOther.ToString( ) ) );
		}
		public void Dispose( )
		{
			Dispose( true );
			GC.SuppressFinalize( this );
	}
	}

	/********************************************************************************************************************/

	internal unsafe partial class ExportCodingItem : IComparable<ExportCodingItem>, IDisposable
	{
		string m_pString;
		CmnClient.Export.ExportCoding_t* m_pValue;
		bool m_bVisible;

		// Construction/destruction/finalzation:
		public ExportCodingItem( string pString, CmnClient.Export.ExportCoding_t* value )
		{
			m_pString = pString;
			{
				// Copies the coding value, so later changes to the caller's variable do not reach
				// this item.
				CmnClient.Export.ExportCoding_t* ptr = (CmnClient.Export.ExportCoding_t*)( Marshal.AllocHGlobal( sizeof(CmnClient.Export.ExportCoding_t) ).ToPointer( ) );
				m_pValue = ptr;
				if ( m_pValue != null ) {
					// Copy data from "value" to "m_pValue"...
					*((CmnClient.Export.ExportCoding_t*)m_pValue) = *((CmnClient.Export.ExportCoding_t*)value);
				}
			}
			m_bVisible = true;
		}
		// Methods and properties (in alphabetical order):
		public override string ToString( )
		{
			return( m_pString );
		}
		public void SetString( string pNewString )
		{
			m_pString = pNewString;
		}
		public CmnClient.Export.ExportCoding_t Value {
			get { return( *((CmnClient.Export.ExportCoding_t*)m_pValue) ); }
		}
		public bool Visible {
			get { return( m_bVisible ); }
			set { m_bVisible = value; }
		}

		/****************************************************************************************************************/
		//	Public methods and properties
		/****************************************************************************************************************/

		public virtual int CompareTo( ExportCodingItem pOther )
		{
			return ( string.Compare( this.ToString( ), pOther.ToString( ) ) );
		}
		public void Dispose( )
		{
			Dispose( true );
			GC.SuppressFinalize( this );
	}
	}

	/********************************************************************************************************************/

	internal unsafe partial class ByteValueItem : IComparable<ByteValueItem>, IDisposable
	{
		string m_pString;
		byte* m_pValue;
		bool m_bVisible;

		// Construction/destruction/finalzation:
		public ByteValueItem( string pString, byte* value )
		{
			m_pString = pString;
			{
				// Allocates one byte for a private copy; Value reads that copy from then on.
				byte* ptr = (byte*)( Marshal.AllocHGlobal( sizeof(byte) ).ToPointer( ) );
				m_pValue = ptr;
				if ( m_pValue != null ) {
					// Copy data from "value" to "m_pValue"...
					*((byte*)m_pValue) = *((byte*)value);
				}
			}
			m_bVisible = true;
		}
		// Methods and properties (in alphabetical order):
		public override string ToString( )
		{
			return( m_pString );
		}
		public void SetString( string pNewString )
		{
			m_pString = pNewString;
		}
		public byte Value {
			get { return( *((byte*)m_pValue) ); }
		}
		public bool Visible {
			get { return( m_bVisible ); }
			set { m_bVisible = value; }
		}

		/****************************************************************************************************************/
		//	Public methods and properties
		/****************************************************************************************************************/

		public virtual int CompareTo( ByteValueItem pOther )
		{
			return ( string.Compare( this.ToString( ), pOther.ToString( ) ) );
		}
		public void Dispose( )
		{
			Dispose( true );
			GC.SuppressFinalize( this );
	}
	}

	/********************************************************************************************************************/

	internal unsafe partial class UInt64ValueItem : IComparable<UInt64ValueItem>, IDisposable
	{
		string m_pString;
		ulong* m_pValue;
		bool m_bVisible;

		// Construction/destruction/finalzation:
		public UInt64ValueItem( string pString, ulong* value )
		{
			m_pString = pString;
			{
				// Allocates eight bytes and copies the caller's value; Value reads it back from
				// this block.
				ulong* ptr = (ulong*)( Marshal.AllocHGlobal( sizeof(ulong) ).ToPointer( ) );
				m_pValue = ptr;
				if ( m_pValue != null ) {
					// Copy data from "value" to "m_pValue"...
					*((ulong*)m_pValue) = *((ulong*)value);
				}
			}
			m_bVisible = true;
		}
		// Methods and properties (in alphabetical order):
		public override string ToString( )
		{
			return( m_pString );
		}
		public void SetString( string pNewString )
		{
			m_pString = pNewString;
		}
		public ulong Value {
			get { return( *((ulong*)m_pValue) ); }
		}
		public bool Visible {
			get { return( m_bVisible ); }
			set { m_bVisible = value; }
		}

		/****************************************************************************************************************/
		//	Public methods and properties
		/****************************************************************************************************************/

		public virtual int CompareTo( UInt64ValueItem pOther )
		{
			// Two items with the same text compare equal even when their values differ.
			return ( string.Compare( this.ToString( ), pOther.ToString( ) ) );
		}
		public void Dispose( )
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}
	}

	/********************************************************************************************************************/

} // namespace GuiClr.ControlTemplates

/********************************************************************************************************************/
