using System;

using GuiClr.App.ValidationResults;

namespace GuiClr.MapComponent {
/// <summary>
///     Contains added data to the base <seealso cref="InvalidResult{T}" />.
/// </summary>
public class InvalidUrlResult : InvalidResult<String> {
    /// <summary>
    ///     Parameterized constructor.
    /// </summary>
    /// <param name="urlResult">Url that has been found invalid.</param>
    /// <param name="title">Title of the message.</param>
    /// <param name="message">
    ///     Body of the message that is invalid.
    ///     <seealso cref="InvalidResult{T}" />
    /// </param>
    public InvalidUrlResult(String urlResult, String title, String message) : base(title, message) {
        // Keeps the rejected url so callers can still read it alongside the title and message.
        Result = urlResult;
    }

    /// <summary>
    ///     Url Result that has been found invalid for future use.
    /// </summary>
    public String Result { get; }
}
}
