/*
 * Backs a progress dialog. Callers set IncrementValue and call Increment once per step to add it
 * to ProgressValue. ContentString shows the text plus a percentage while progress display is on
 * and IncrementValue is below 100. Reset restores the initial state, Close raises RequestClose for
 * the view, and Closed only records that closing happened.
 */
using System.Linq.Expressions;
using GuiClr.Controls;

namespace GuiClr.WpfBase
{
    public class SpinnerDialog : ProxyBase, IClosable
    {
        private string m_contentString;

        public string ContentString {
            get {
                // For example, with IncrementValue 25, two Increment calls give ProgressValue 50
                // and show "text (50%)".
                if (!ShouldShowProgress || IncrementValue >= 100)
                {
                    return m_contentString;
                }
                return $"{m_contentString} ({ProgressValue}%)";
            }
            set {
                m_contentString = value;
                RaisePropertyChanged_(nameof(ContentString));
            }
        }

        public bool IsClosed { get; private set; }

        public int ProgressValue { get; private set; }

        public int IncrementValue { get; set; }

        public bool ShouldShowProgress { get; set; }

        public event BoolHandler RequestClose;

        public SpinnerDialog()
        {
            Reset();
        }

        public void Closed()
        {
            IsClosed = true;
        }

        public void Close()
        {
            RequestClose?.Invoke(true);
        }

        public void Reset()
        {
            ProgressValue = 0;
            IsClosed = false;
            ShouldShowProgress = true;
            RaisePropertyChanged_(() => ContentString);
        }

        public void Increment()
        {
            ProgressValue += IncrementValue;
            RaisePropertyChanged_(() => ContentString);
        }
    }
}
