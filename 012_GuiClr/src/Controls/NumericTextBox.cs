/*
 * A TextBox that only accepts input which leaves its text a parsable number. Typed text and pasted
 * text both go through CanAddText_. That method builds the text as it would be after the edit and
 * parses it with the current culture. AllowDecimal chooses between Double and Int32 parsing, and
 * AllowNegative permits a leading sign.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GuiClr.Controls {
	using System.Globalization;

	public class NumericTextBox : TextBox {
		#region Attributes

		public static readonly DependencyProperty AllowDecimalProperty
			= DependencyProperty.Register("AllowDecimal",typeof(bool),typeof(NumericTextBox),new FrameworkPropertyMetadata(true));

		public static readonly DependencyProperty AllowNegativeProperty
			= DependencyProperty.Register("AllowNegative",typeof(bool),typeof(NumericTextBox),new FrameworkPropertyMetadata(true));

		public static readonly DependencyProperty CornerRadiusProperty
			= DependencyProperty.Register("CornerRadius",typeof(CornerRadius),typeof(NumericTextBox),new UIPropertyMetadata(new CornerRadius(3.0)));

		#endregion

		#region Construction

		public NumericTextBox() {
			DataObject.AddPastingHandler(this,new DataObjectPastingEventHandler(OnPaste_));
		}


		#endregion

		#region Properties

		public bool AllowDecimal {
			get { return (bool)GetValue(AllowDecimalProperty); }
			set { SetValue(AllowDecimalProperty,value); }

		}

		public bool AllowNegative {
			get { return (bool)GetValue(AllowNegativeProperty); }
			set { SetValue(AllowNegativeProperty,value); }
		}

		public CornerRadius CornerRadius {
			get { return (CornerRadius)GetValue(CornerRadiusProperty); }
			set { SetValue(CornerRadiusProperty,value); }
		}
		#endregion

		#region Overrides

		protected override void OnPreviewKeyDown(KeyEventArgs e) {
			// remove spaces
			if(e.Key == Key.Space)
				e.Handled = true;

			base.OnPreviewKeyDown(e);
		}

		protected override void OnPreviewTextInput(TextCompositionEventArgs e) {
			// Handled set to true discards the typed characters, so rejected input never reaches
			// the text.
			e.Handled = !CanAddText_(e.Text);
		}

		#endregion

		#region Implementation

		// copy and paste character restriction
		private void OnPaste_(Object sender,DataObjectPastingEventArgs e) {
			string sText = e.SourceDataObject.GetData(e.FormatToApply) as string;
			// Non-string data gives null from the as cast, so it is cancelled like empty text or
			// text that would not parse.
			if(String.IsNullOrEmpty(sText) || !CanAddText_(sText)) 
				e.CancelCommand();
		}

		private bool CanAddText_(String text) {
			// This replaces the selection with the new text at the caret. With Text "12.5", caret
			// 2 and no selection, typing "3" tests "123.5". With "2." selected from index 1,
			// typing "-" tests "1-5", which fails.
			StringBuilder oSB = new StringBuilder( Text );
			oSB.Remove( CaretIndex,SelectionLength );
			oSB.Insert( CaretIndex, text );

			// Without AllowLeadingSign, signs are refused. No style here allows whitespace,
			// thousands separators or exponents, so "1,000" or "1e5" fail wherever those
			// characters are not the decimal separator.
			NumberStyles flags = AllowNegative ? NumberStyles.AllowLeadingSign : NumberStyles.None;
			if(AllowDecimal) {
				Double dVal;
				// The decimal separator comes from the current culture, so "2.5" and "2,5" pass or
				// fail depending on that culture.
				return Double.TryParse( oSB.ToString(), flags | NumberStyles.AllowDecimalPoint, NumberFormatInfo.CurrentInfo, out dVal );
			}
			Int32 val;
			// Values beyond the Int32 range fail TryParse, so typing a tenth digit onto
			// "300000000" is refused.
			return Int32.TryParse( oSB.ToString(), flags, NumberFormatInfo.CurrentInfo, out val );
		}
		#endregion
	}
}
