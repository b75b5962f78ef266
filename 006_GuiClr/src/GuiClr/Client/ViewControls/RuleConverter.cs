/*
 * Declares RuleConverter, a public class with no members of its own.
 */
using GuiClr.Client.Controls;

using CmnClient;

namespace GuiClr.Client.ViewControls
{
    public class RuleConverter
    {
    }
}
