using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CmnClient.Input;
using Eagle;

namespace GuiClr.ControlTemplates
{
/// <summary>
/// A ComboBox that stores pairs of a display string and an input action.
/// </summary>
class MappedValueComboBox2 : ComboBox
{
   protected readonly List<MappedValueItem2> m_items;

   private bool m_bSuppressUpdates;

   public MappedValueComboBox2() {
      m_items = new List<MappedValueItem2>();
      m_bSuppressUpdates = false;

      try {
         Construct_();
      }
      catch( System.Exception ) {
         Dispose( true );
         throw;
      }
   }

   private void Construct_() {
      DropDownStyle = ComboBoxStyle.DropDownList;
   }

   private void Destruct_() {
      foreach( MappedValueItem2 s in m_items ) {
         if( s != null ) {
            s.Dispose();
         }
      }
      m_items.Clear();
   }

   protected override void Dispose( bool b ) {
      if( b ) {
         try {
            Destruct_();
         }
         finally {
            base.Dispose( true );
         }
      }
      else {
         try {
         }
         finally {
            base.Dispose( false );
         }
      }
   }

   /// <summary>
   /// Compares the two actions as 32-bit integers, which assumes InputAction_t is four bytes wide.
   /// </summary>
   unsafe private bool Equals_( InputAction_t* first, InputAction_t* second ) {
      return (*(int*)first == *(int*)second);
   }

   /// <summary>
   /// The action value is copied into storage owned by the new item, so the caller's pointer need
   /// not outlive this call.
   /// </summary>
   public unsafe void AddMappedValue( String @string, InputAction_t* value ) {
      m_items.Add( new MappedValueItem2( @string, value ) );

      RebuildList_();
   }

   /// <summary>
   /// Gets the string value associated with the item that is currently selected, or sets the
   /// value of the currently-selected item to the given string.
   /// If the map does not have a selected index, an empty string is returned.
   /// </summary>
   public String SelectedMappedValueString {
      get
      {
         int n = SelectedIndex;
         if( n >= 0 && n < Items.Count ) {
            MappedValueItem2 p = Items[n] as MappedValueItem2;
            if( p != null ) {
               return p.ToString();
            }
         }
         return "";
      }
      set
      {
         int n = SelectedIndex;
         if( n >= 0 && n < Items.Count ) {
            MappedValueItem2 p = Items[n] as MappedValueItem2;
            if( p != null ) {
               p.SetString( value );
               RebuildList_();
            }
         }
      }
   }

   /// <summary>
   /// Gets the value associated with the item that is currently selected, or sets the selected
   /// index to the item with the given value.
   /// If the given value does not match any item value in the map, or if the map does not have a
   /// selected index, an invalid value is returned.
   /// </summary>
   unsafe public InputAction_t SelectedMappedValue {
      // Returns action 0 when nothing is selected. Setting an action that matches no visible item
      // clears the selection to -1.
      get
      {
         int n = SelectedIndex;
         if( n >= 0 && n < Items.Count ) {
            MappedValueItem2 p = Items[n] as MappedValueItem2;
            if( p != null ) {
               return p.Value;
            }
         }
         return (InputAction_t)0;
      }
      set
      {
         for( int i = 0; i < Items.Count; i++ ) {
            MappedValueItem2 p = Items[i] as MappedValueItem2;
            if( p != null ) {
               InputAction_t v = p.Value;
               if( Equals_( &v, &value ) ) {
                  SelectedIndex = i;
                  return;
               }
            }
         }
         SelectedIndex = -1;
      }
   }

   /// <summary>
   /// While true, BeginUpdate holds repainting and RebuildList_ does nothing. Turning it off
   /// repaints and rebuilds once, so a batch of AddMappedValue calls costs one rebuild.
   /// </summary>
   public Boolean SuppressUpdates {
      get { return m_bSuppressUpdates; }
      set
      {
         if( m_bSuppressUpdates!=value ) {
            m_bSuppressUpdates = value;

            if( value ) {
               BeginUpdate();
            }
            else {
               EndUpdate();
               RebuildList_();
            }
         }
      }
   }

   /// <summary>
   /// Reloads only the visible items while keeping the previous selection by value rather than by
   /// index. If that value is now hidden, the first item is selected instead. With no prior
   /// selection, nothing gets selected.
   /// </summary>
   protected void RebuildList_() {
      if( !m_bSuppressUpdates ) {
         InputAction_t oldValue = 0;
         int oldIndex = SelectedIndex;
         if( oldIndex > -1 ) {
            oldValue = SelectedMappedValue;
         }

         Items.Clear();
         foreach( MappedValueItem2 s in m_items ) {
            if( s.Visible ) {
               Items.Add( s );
            }
         }

         if( oldIndex > -1 ) {
            SelectedMappedValue = oldValue;
            if( SelectedIndex == -1 && Items.Count > 0 ) {
               SelectedIndex = 0;
            }
         }
      }
   }
}

} // GuiClr.ControlTemplates
