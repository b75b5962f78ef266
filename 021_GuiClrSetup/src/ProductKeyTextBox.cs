/*
 * Keeps a product key shown with dashes in the text box, while every edit is worked on a cleaned
 * copy of the text. Key presses, typed text, Cut and changes to ProductKey go through RemoveText_,
 * InsertText_ or ReplaceText_. Each one cleans Text and maps the formatted caret or selection to
 * an index in the cleaned string. It then edits the string there, reformats it with dashes and
 * maps the new position back to a caret. Setting Text calls OnTextChanged, which writes the
 * cleaned text into ProductKey, and a ProductKey change writes back into Text through
 * ReplaceText_.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using GuiClr.WpfBase;
using System.Windows.Input;

namespace GuiClr.Setup
{
    public class ProductKeyTextBox : System.Windows.Controls.TextBox
    {
        public string ProductKey
        {
            get { return (string)GetValue(ProductKeyProperty); }
            set { SetValue(ProductKeyProperty, value); }
        }
        /// <summary>
        /// Binds two-way by default, so a binding gets each edit. WPF runs coercion before the
        /// changed callback, so OnProductKeyChanged_ only sees the cleaned, length-limited value.
        /// </summary>
        public static readonly DependencyProperty ProductKeyProperty =
            DependencyProperty.Register("ProductKey", typeof(string), typeof(ProductKeyTextBox),
                new FrameworkPropertyMetadata(String.Empty,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnProductKeyChanged_,
                    OnProductKeyCoerceValue_));

        public ProductKeyTextBox() 
            : base()
        {
            CharacterCasing = CharacterCasing.Upper;
            this.AcceptsReturn = false;
            this.AllowDrop = false;
            TextWrapping = TextWrapping.NoWrap;
            this.Padding = new Thickness(4);
            
            // Disable the input method editor for this text box.
            // http://msdn.microsoft.com/en-us/library/system.windows.input.inputmethod.isinputmethodenabled.aspx
            // http://msdn.microsoft.com/en-us/library/system.windows.input.inputmethod.aspx
            InputMethod.SetIsInputMethodEnabled(this, false);

            // Cut is routed to a handler that removes the selection through RemoveText_ instead of
            // letting the base TextBox delete the characters itself.
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Cut, OnCut_));
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Paste, OnPaste_));
        }

        static Object OnProductKeyCoerceValue_(DependencyObject d, object baseValue)
        {
            return (ProductKeyFormatOps.EnforceMaximumLength(ProductKeyFormatOps.CleanText((string)baseValue, true)));
        }
        static void OnProductKeyChanged_(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ProductKeyTextBox txtbox = (ProductKeyTextBox)d;
            // ReplaceText_ ignores a blank value, so setting ProductKey to empty leaves the
            // displayed Text as it was.
            var newValue = (string)e.NewValue;
            txtbox.ReplaceText_(newValue);
        }

        // http://msdn.microsoft.com/en-us/library/system.windows.controls.control.ontextchanged.aspx
        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            if (IsReadOnly) return;

            // This starts the coerce and changed callbacks, and ReplaceText_ then sets Text, which
            // calls this method again. WPF raises no further change once the coerced value equals
            // the stored one, so the loop ends there.
            ProductKey = ProductKeyFormatOps.CleanText(Text, true);

            base.OnTextChanged(e);
        }

        // http://msdn.microsoft.com/en-us/library/aa972889.aspx 
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // Space is swallowed. Delete and Backspace are marked handled so the base TextBox does
            // not delete them itself, and RemoveText_ deletes through the cleaned text instead.
            if (e.Key == Key.Space) e.Handled = true;
            if (e.Key == Key.Delete)
            {
                e.Handled = true;
                if (!IsReadOnly) RemoveText_(false);
            }
            if (e.Key == Key.Back)
            {
                e.Handled = true;
                if (!IsReadOnly) RemoveText_(true);
            }
            base.OnPreviewKeyDown(e);
        }

        // http://msdn.microsoft.com/en-us/library/system.windows.controls.textbox.onpreviewtextinput.aspx
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            // Marked handled even when read-only, so the base TextBox never inserts raw input and
            // only InsertText_ changes Text.
            e.Handled = true;
            if (IsReadOnly) return;

            InsertText_(e.Text);

            base.OnPreviewTextInput(e);
        }

        // http://msdn.microsoft.com/en-us/library/system.windows.input.applicationcommands.cut.aspx
        private void OnCut_(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;
            if (IsReadOnly) return;
            if (SelectionLength == 0) return;
            // Copies the selection as it is shown, dashes included.
            Clipboard.SetText(Text.Substring(SelectionStart, SelectionLength));
            // Because a selection exists here, RemoveText_ takes its selection branch and the
            // direction flag has no effect.
            RemoveText_(true);
        }

        // http://msdn.microsoft.com/en-us/library/system.windows.input.applicationcommands.paste.aspx
        private void OnPaste_(object sender, ExecutedRoutedEventArgs e)
        {
            // Don't allow pasting
        }

        private void RemoveText_(bool removeLeft)
        {
            if (String.IsNullOrWhiteSpace(Text)) return;

            string unformattedText = ProductKeyFormatOps.CleanText(Text, true);
            int removeStart, removeEnd;

            if (SelectionLength > 0)
            {
                // Both ends of the selection are mapped into the cleaned string, so the removal
                // works on key characters only.
                removeStart = ProductKeyFormatOps.CalculateUnformattedIndex(SelectionStart);
                removeEnd = ProductKeyFormatOps.CalculateUnformattedIndex(SelectionStart + SelectionLength);
            }
            else
            {
                int caretIndex = ProductKeyFormatOps.CalculateUnformattedIndex(CaretIndex);
                // Backspace at the start or Delete at the end has nothing to remove, so the text
                // is left unchanged.
                if ((caretIndex == 0) && (removeLeft)) return;
                if ((caretIndex == unformattedText.Length) && (!removeLeft)) return;
                // For example, with cleaned text "ABCDE" and the caret mapped to 3, Backspace
                // removes the range 2 to 3 and gives "ABDE", and the caret goes back to the
                // formatted position of index 2.
                removeStart = removeLeft ? caretIndex - 1 : caretIndex;
                removeEnd = removeLeft ? caretIndex : caretIndex + 1;
            }
            unformattedText = unformattedText.Remove(removeStart, removeEnd - removeStart);
            Text = ProductKeyFormatOps.FormatWithDashes(unformattedText);
            CaretIndex = ProductKeyFormatOps.CalculateFormattedIndex(removeStart);
        }

        private void InsertText_(string insertText)
        {
            if (String.IsNullOrWhiteSpace(insertText)) return;
            string unformattedText = ProductKeyFormatOps.CleanText(Text, true);
            string cleanInsertText = ProductKeyFormatOps.CleanText(insertText, true);
            // Cleaning can drop every typed character, and then there is nothing to insert.
            if (String.IsNullOrWhiteSpace(cleanInsertText)) return;

            int caretMove;
            if (SelectionLength > 0)
            {
                int removeStart = ProductKeyFormatOps.CalculateUnformattedIndex(SelectionStart);
                int removeEnd = ProductKeyFormatOps.CalculateUnformattedIndex(SelectionStart + SelectionLength);
                unformattedText = unformattedText.Remove(removeStart, removeEnd - removeStart);
                unformattedText = unformattedText.Insert(removeStart, cleanInsertText);
                caretMove = removeStart + cleanInsertText.Length;
            }
            else
            {
                // caretMove starts as the insertion index and then moves forward past the inserted
                // characters, so the caret lands right after them.
                caretMove = ProductKeyFormatOps.CalculateUnformattedIndex(CaretIndex);
                unformattedText = unformattedText.Insert(caretMove, cleanInsertText);
                caretMove += cleanInsertText.Length;
            }
            // The text is trimmed before the format check. If the result is Invalid, the whole
            // edit is dropped and Text stays as it was.
            unformattedText = ProductKeyFormatOps.EnforceMaximumLength(unformattedText);

            if (ProductKeyFormatOps.GetKeyFormat(unformattedText) == ProductKeyFormatOps.KeyFormat.Invalid) return;

            Text = ProductKeyFormatOps.FormatWithDashes(unformattedText);
            CaretIndex = ProductKeyFormatOps.CalculateFormattedIndex(caretMove);
        }

        // This code is used only by Product Key 
        private void ReplaceText_(string replaceText)
        {
            if (String.IsNullOrWhiteSpace(replaceText)) return;
            string cleanReplaceText = ProductKeyFormatOps.CleanText(replaceText, true);
            if (String.IsNullOrWhiteSpace(cleanReplaceText)) return;
            cleanReplaceText = ProductKeyFormatOps.EnforceMaximumLength(cleanReplaceText);

            Text = ProductKeyFormatOps.FormatWithDashes(cleanReplaceText);
            // A value set from outside puts the caret at the end of the formatted text.
            CaretIndex = Text.Length;
        }
    }
}
