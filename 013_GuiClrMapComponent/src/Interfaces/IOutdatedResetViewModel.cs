using System;
using GuiClr.Commands;

namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// The three options can only be set; IsAllSelected reports when every one of them is selected.
    /// </summary>
    public interface IOutdatedResetViewModel : IDisposable
    {
        /// <summary>
        /// First cleanup option of removing entire fmt 
        /// </summary>
        bool IsFirstSelected { set; }

        /// <summary>
        /// Second cleanup option of removing all building imports
        /// </summary>
        bool IsSecondSelected { set; }

        /// <summary>
        /// Third cleanup option of removing all rpc objects
        /// </summary>
        bool IsThirdSelected { set; }
        
        bool IsAllSelected { get; }
        
        /// <summary>
        /// Carries out the selected cleanup options.
        /// </summary>
        AwaitableDelegateCommand ConfirmationCommand { get; }
    }
}
