using GuiClr.Iotas;

namespace GuiClr.Directory
{
   // The directory side of DirectoryAttribute (its dependency-property side stands in
   // Attributes.cs): a value read from the directory becomes the attribute's value and is shown
   // in the attached dependency property without being written back.
   public partial class DirectoryAttribute<ValueT, IotaT>
   {
      private void OnProxyValueChanged_ ( Iota iota )
      {
         if ( !( iota is IotaT ) || null == m_iotaToValue )
            return;

         var curVal = m_value;
         var newVal = m_iotaToValue( (IotaT) iota );
         m_value = newVal;
         m_bHasValue = true;
         SetCurrentValue( newVal, false );

         if ( !Equals( newVal, curVal ) )
            ValueChanged?.Invoke( newVal );
      }
   }
}
