using System;
using System.Collections.Generic;
using GuiClr.App;
using GuiClr.ViewWindow;
using Tests.Search;
using Xunit;

namespace Tests.ViewWindow
{
    /// <summary>
    /// The view window's selection (018 SelectionManager) follows the panel the user selects; a
    /// panel that was selected earlier and is destroyed later leaves the current selection alone.
    /// </summary>
    public class SelectionManagerTests
    {
        private sealed class Panel
        {
            public ChildPanelHandler Destroyed;
            public readonly IChildPanel Instance;

            public Panel()
            {
                Instance = new Fake<IChildPanel>(new Dictionary<string, Func<object[], object>>
                {
                    ["set_Selected"] = _ => null,
                    ["add_Destroyed"] = args => { Destroyed += (ChildPanelHandler)args[0]; return null; },
                    ["remove_Destroyed"] = args => { Destroyed -= (ChildPanelHandler)args[0]; return null; },
                }).Instance;
            }
        }

        [Fact]
        public void A_panel_cleared_from_the_selection_and_destroyed_later_leaves_the_new_selection()
        {
            var first = new Panel();
            var second = new Panel();
            var selection = new GuiClr.ViewWindow.SelectionManager();

            selection.Select(first.Instance);
            selection.Clear();
            selection.Select(second.Instance);
            first.Destroyed?.Invoke(first.Instance);

            Assert.Same(second.Instance, selection.SelectedPanel);
        }
    }
}
