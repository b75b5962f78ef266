/*
 * Keeps a loader caption and a progress percentage that grows by a fixed step, and exposes them
 * combined as ContentString for binding. Reset and Increment both raise a change notice for
 * ContentString so bound views re-read it. Close asks subscribers to close through RequestClose,
 * and Closed records that in IsClosed.
 */
using GuiClr.Controls;
using System.Linq.Expressions;

namespace GuiClr.WpfBase
{
    public class CustomLoaderStyle : ProxyBase, IClosable
    {
        public string ContentString
        {
            get
            {
                if (ShouldShowProgress == false || IncrementValue >= 100)
                {
                    return m_contentString;
                }

                // With caption "Loading" and ProgressValue 30 this yields "Loading (30%)".
                string valueToReturn =
                    m_contentString + " (" + ProgressValue + "%)";

                return valueToReturn;
            }

            set
            {
                m_contentString = value;
                RaisePropertyChanged_(nameof(ContentString));
            }
        }

        public bool IsClosed { get; private set; }

        public int ProgressValue { get; private set; }
        public int IncrementValue { get; set; }
        public bool ShouldShowProgress { get; set; }

        private string m_contentString = null;

        public CustomLoaderStyle()
        {
            Reset();
        }

        public event BoolHandler RequestClose;
        public void Closed()
        {
            IsClosed = true;
        }
        public void Close()
        {
            // This only raises the event with true; IsClosed changes only when Closed is called.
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
            // With IncrementValue 25, four calls take ProgressValue from 0 to 100; nothing caps
            // the sum.
            ProgressValue += IncrementValue;
            RaisePropertyChanged_(() => ContentString);
        }
    }
}
