/*
 * Drop-down list combo box whose entries are float values with display text. m_items holds every
 * added item, while base.Items shows only the visible ones. RebuildList_ refills base.Items from
 * m_items and moves the selection back to the visible item nearest the value selected before.
 * While SuppressUpdates is on, additions and clears only change m_items, and turning it off
 * rebuilds once. Disposal disposes every stored item before the base control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;


namespace GuiClr.ControlTemplates
{
  internal class MappedComboBox : ComboBox
  {
    public MappedComboBox( ) {
      m_items            = new List<FloatMappedValueItem>( );
      m_bSuppressUpdates = false;

      // If setting up the control fails, the base control is disposed before the exception is
      // rethrown, so the partly built control is released.
      try {
        Construct_( );
      }
      catch( Exception ) {
        base.Dispose( true );
        throw;
      }
    }

    protected readonly List<FloatMappedValueItem> m_items;
    private bool m_bSuppressUpdates;

    public string SelectedMappedValueString
    {
      get
      {
        int index = this.SelectedIndex;

        if( ( index >= 0 )&&( index < base.Items.Count ) ) {
          FloatMappedValueItem mapped_value = base.Items[index] as FloatMappedValueItem;

          if( null != mapped_value ) {
            return(mapped_value.ToString( ) );
          }
        }
        return("");
      }
      set
      {
        int index = this.SelectedIndex;

        if( ( index >= 0 )&&( index < base.Items.Count ) ) {
          FloatMappedValueItem mapped_value = base.Items[index] as FloatMappedValueItem;

          if( null != mapped_value ) {
            mapped_value.SetString( value );
            RebuildList_( );
          }
        }
      }
    }

    public unsafe float SelectedMappedValue
    {
      get
      {
        int index = this.SelectedIndex;

        if( ( index >= 0 )&&( index < base.Items.Count ) ) {
          FloatMappedValueItem mapped_value = base.Items[index] as FloatMappedValueItem;

          if( null != mapped_value ) {
            return(mapped_value.Value);
          }
        }
        return( 0.0f );
      }
      set
      {
        // &value points at the setter's own parameter, a stack local, so no fixed statement is
        // needed; this path matches with no tolerance.
        SelectClosestValue_( &value );
      }
    }

    public bool SuppressUpdates
    {
      get
      {
        return(m_bSuppressUpdates);
      }
      set
      {
        if( m_bSuppressUpdates != value ) {
          m_bSuppressUpdates = value;

          if( value ) {
            // turn on
            base.BeginUpdate( );
          }
          else {
            // turn off
            base.EndUpdate( );
            // EndUpdate alone would not show changes made while suppressed, because RebuildList_
            // skipped them; rebuilding here applies them once.
            RebuildList_( );
          }
        }
      }
    }

    public unsafe void SelectClosestValue(float* value, float* tolerance)
    {
      SelectClosestValue_( value, tolerance );
    }
    

    protected void RebuildList_( ) {
      if( ! m_bSuppressUpdates ) {
        // store state
        float value = 0.0f;
        int   index = this.SelectedIndex;

        // Clearing base.Items drops the selection, so the selected value is read first; an index
        // of -1 means nothing was selected and nothing is restored.
        if( index > -1 ) {
          value = SelectedMappedValue;
        }

        // Clear base list
        base.Items.Clear( );

        // Add items from m_items that are visible
        foreach( FloatMappedValueItem mapped_value in m_items ) {
          if( mapped_value.Visible ) {
            base.Items.Add( mapped_value );
          }
        }

        // Restore state to closest value
        if( index > -1 ) {
          SelectedMappedValue = value;

          // Falling back to the first entry covers a restore that matched nothing, such as when
          // the old value was NaN.
          if( ( base.SelectedIndex < 0 )&&( base.Items.Count > 0 ) ) {
            base.SelectedIndex = 0; // insure valid selection
          }
        }
      }
    }

    private void Construct_( ) {
      this.DropDownStyle = ComboBoxStyle.DropDownList;
    }

    private void Destruct_( ) {
      foreach( FloatMappedValueItem it in m_items ) {
        if( ( ( it ) != null ) ) {
          it.Dispose();
        }
      }

      m_items.Clear( );
    }

    /// <summary>
    /// i advances only for visible items, so it is the item's position in base.Items as
    /// RebuildList_ builds it. A match must be strictly closer than tolerance: with visible values
    /// 1.0 and 3.0, target 2.6 and tolerance 0.3, the best diff is 0.4, so the selection stays as
    /// it was.
    /// </summary>
    private unsafe void SelectClosestValue_(float* value, float* tolerance)
    {
      
      int closest = -1;
      double best = double.MaxValue;

      int i = 0;
      foreach( FloatMappedValueItem mapped_value in m_items ) {
        if( ! mapped_value.Visible ) {
          continue;
        }
        double diff = Math.Abs( (double)*value - (double)mapped_value.Value );

        if( ( diff < best )&&( diff < *tolerance ) ) {
          closest = i;
          best    = diff;
        }
        ++i;
      }
      if( closest >= 0 ) {
        base.SelectedIndex = closest;
      }
    }

    #region Protected Functions

    /// <summary>
    /// Both paths dispose the stored items first; the finally makes the base control dispose even
    /// if an item's Dispose throws.
    /// </summary>
    protected override void Dispose( bool b ) {

      if( b ) // Dispose()
      {
        try {
          Destruct_( );
        }
        finally {
          base.Dispose( true );
        }
      }
      else // Destructor()
      {
        try {
          Destruct_( );
        }
        finally {
          base.Dispose( false );
        }
      }
    }
    #endregion
    #region Friend Functions

    public unsafe void AddMappedValue(string @string, float* value)
    {
      m_items.Add( new FloatMappedValueItem( @string, value ) );
      RebuildList_( );
    }

    public void Clear( ) {
      m_items.Clear( );

      RebuildList_( );
    }

    public unsafe void SelectClosestValue(float* value)
    {
      SelectClosestValue_( value );
    }



    /// <summary>
    /// Same search as the tolerance overload but with no distance limit, so any visible item can
    /// win; only an empty visible list or a NaN target leaves the selection unchanged.
    /// </summary>
    private unsafe void SelectClosestValue_(float* value)
    {
      int closest = -1;
      double best = double.MaxValue;

      int i = 0;
      foreach( FloatMappedValueItem mapped_value in m_items ) {
        if( ! mapped_value.Visible ) {
          continue;
        }
        double diff = Math.Abs( (double)*value - (double)mapped_value.Value );

        // Strict less-than keeps the earliest of equally close items: for target 2.0 between 1.0
        // and 3.0, the 1.0 entry wins.
        if( diff < best ) {
          closest = i;
          best    = diff;
        }
        ++i;
      }
      if( closest >= 0 ) {
        base.SelectedIndex = closest;
      }
    }

    #endregion
  }

}
