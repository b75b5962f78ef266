/*
 * Pairs a display string with an input action held in its own natively allocated four-byte block,
 * plus a visibility flag that MappedValueComboBox2 uses to filter its list. Items sort by their
 * display string.
 */
using System;
using CmnClient.Input;
using Eagle;

namespace GuiClr.ControlTemplates
{

partial class MappedValueItem2 : IComparable<MappedValueItem2>, IDisposable
{
   private String m_pString;
   unsafe private InputAction_t* m_pValue;
   private Boolean m_bVisible;

   unsafe public MappedValueItem2( String pString, InputAction_t* value ) {
      m_pString = pString;
      // Copies the caller's action, so later changes through value do not reach the item.
      InputAction_t* pNew = (InputAction_t*)Module1.@new( 4UL );
      InputAction_t* p;

      if( pNew != null ) {
         *(int*)pNew = *(int*)value;
         p = pNew;
      }
      else {
         p = null;
      }

      m_pValue = p;
      m_bVisible = true;
   }

   public override String ToString() {
      return m_pString;
   }

   public void SetString( String pNewString ) {
      m_pString = pNewString;
   }

   unsafe public InputAction_t Value {
      get { return *m_pValue; }
   }

   public Boolean Visible {
      get { return m_bVisible; }
      set { m_bVisible = value; }
   }

   /// <summary>
   /// The comparison uses String.Compare on the display strings alone, so the action values play no
   /// part in the order.
   /// </summary>
   public virtual int CompareTo( MappedValueItem2 pOther ) {
      return String.Compare( ToString(), pOther.ToString() );
   }

   public void Dispose() {
      Dispose( true );
      GC.SuppressFinalize( this );
   }
}

} // GuiClr.ControlTemplates
