/* =================================================================================================================*/

namespace GuiClr.Panels {
	/********************************************************************************************************************/

	public class Compressor
	{
		/// <summary>
		/// The fields are public, so other code can change them directly; the FCC and Name
		/// properties below only read them back.
		/// </summary>
		public string m_fcc;
		public string m_name;

		// Construction/destruction/finalzation:
		public Compressor( string fcc, string name )
		{
			// Both arguments are stored as given, with no check, so a null passes straight through
			// to FCC or Name.
			m_fcc = fcc;
			m_name = name;
		}
		// Methods and properties (in alphabetical order):
		public string FCC {
			get { return( m_fcc ); }
		}
		public string Name {
			get { return( m_name ); }
		}
	}

	/********************************************************************************************************************/

}
