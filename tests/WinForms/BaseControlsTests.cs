using System.Windows.Forms;
using GuiClr.Base.Controls;
using GuiClr.Base.Forms;
using Xunit;
using ToolBar = GuiClr.Base.Controls.ToolBar;
using TrackBar = GuiClr.Base.Controls.TrackBar;

namespace Tests.WinForms
{
    public class BaseControlsTests
    {
        private sealed class TypedBox : NumericTextBox
        {
            public bool Refuses(char c)
            {
                var e = new KeyPressEventArgs(c);
                OnKeyPress(e);
                return e.Handled;
            }
        }

        private sealed class KeyedTrackBar : TrackBar
        {
            public void Press(Keys key)
            {
                OnKeyDown(new KeyEventArgs(key));
            }
        }

        private sealed class PaintedArrowButton : ArrowButton
        {
            public PaintedArrowButton(bool bForward) : base(bForward)
            {
            }

            public void PaintOn(System.Drawing.Graphics graphics)
            {
                OnPaint(new PaintEventArgs(graphics, ClientRectangle));
            }
        }

        private sealed class FinalizedToolBar : ToolBar
        {
            public void Finalize_()
            {
                Dispose(false);
            }
        }

        private sealed class FinalizedBorderPanelForm : BorderPanelForm
        {
            public void Finalize_()
            {
                Dispose(false);
            }
        }

        [Fact]
        public void NumericTextBox_refuses_a_letter_and_takes_a_digit()
        {
            using (var box = new TypedBox())
            {
                Assert.True(box.Refuses('a'));
                Assert.False(box.Refuses('7'));
            }
        }

        [Fact]
        public void PortRangePicker_snaps_to_thousands_and_puts_out_of_range_values_to_the_minimum()
        {
            using (var picker = new PortRangePicker())
            {
                picker.Value = 2500;
                Assert.Equal(2000, picker.Value);
                picker.Value = 70000;
                Assert.Equal(0, picker.Value);
            }
        }

        [Fact]
        public void TimeRangePicker_keeps_the_end_at_least_a_second_after_the_start()
        {
            using (var picker = new TimeRangePicker())
            {
                var ten = new System.DateTime(2026, 3, 1, 10, 0, 0);
                picker.EndTime = ten;
                picker.StartTime = ten.AddMinutes(5);
                Assert.Equal(ten.AddMinutes(5).AddSeconds(1), picker.EndTime);

                picker.EndTime = ten;
                Assert.Equal(ten.AddSeconds(-1), picker.StartTime);
            }
        }

        [Fact]
        public void InputPopupForm_hands_the_typed_digits_on_when_full()
        {
            using (var form = new InputPopupForm(2))
            {
                string typed = null;
                form.InputResult += (f, result, input) => { typed = result == InputResult_t.accepted ? input : null; return true; };
                form.ProcessInput(InputAction_t.digit4);
                Assert.Null(typed);
                form.ProcessInput(InputAction_t.digit2);
                Assert.Equal("42", typed);
            }
        }

        [Fact]
        public void TabPanel_shrunk_below_its_minimum_on_both_axes_lays_out()
        {
            using (var page = new TabPanel())
            {
                Assert.Null(Record.Exception(() => page.Size = new System.Drawing.Size(10, 10)));
            }
        }

        [Fact]
        public void Vertical_TrackBar_moves_up_to_its_maximum_on_the_Up_key_and_down_on_the_Down_key()
        {
            using (var bar = new KeyedTrackBar { Horizontal = false, Value = 0.5 })
            {
                bar.Press(Keys.Up);
                Assert.Equal(0.6, bar.Value, 6);
                bar.Press(Keys.Down);
                bar.Press(Keys.Down);
                Assert.Equal(0.4, bar.Value, 6);
            }
        }

        [Fact]
        public void ArrowButton_draws_nothing_beyond_the_tip_of_a_forward_or_a_back_arrow()
        {
            foreach (bool bForward in new[] { true, false })
            {
                using (var button = new PaintedArrowButton(bForward) { Size = new System.Drawing.Size(20, 20), BackColor = System.Drawing.Color.White, ForeColor = System.Drawing.Color.Black })
                using (var bitmap = new System.Drawing.Bitmap(20, 20))
                using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
                {
                    graphics.Clear(System.Drawing.Color.White);
                    button.PaintOn(graphics);
                    // The tip is at x 10.5 (forward) or 8.5 (back), so columns 13-14 or 5-6 stay clear.
                    int beyondTip = bForward ? 13 : 5;
                    for (int x = beyondTip; x <= beyondTip + 1; x++)
                        Assert.Equal(System.Drawing.Color.White.ToArgb(), bitmap.GetPixel(x, 10).ToArgb());
                }
            }
        }

        [Fact]
        public void ToolBar_disposes_without_error()
        {
            var bar = new ToolBar();
            Assert.Null(Record.Exception(() => bar.Dispose()));
        }

        [Fact]
        public void Finalizer_path_leaves_the_ToolBar_items_and_the_BorderPanelForm_panels_undisposed()
        {
            using (var bar = new FinalizedToolBar())
            {
                var button = new ToolStripButton();
                bar.Items.Add(button);
                bar.Finalize_();
                Assert.False(button.IsDisposed);
            }
            using (var form = new FinalizedBorderPanelForm())
            {
                BorderPanel top = form.TopPanel;
                form.Finalize_();
                Assert.False(top.IsDisposed);
            }
        }

        [Fact]
        public void Finalizer_path_leaves_the_AlarmSelectionList_children_undisposed()
        {
            System.Type type = typeof(GuiClr.Layout).Assembly.GetType("GuiClr.Alarms.AlarmSelectionList");
            var list = (Control)System.Activator.CreateInstance(type);
            var child = new Control();
            list.Controls.Add(child);
            System.Reflection.MethodInfo dispose = type.GetMethod("Dispose",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(bool) }, null);
            Assert.Null(Record.Exception(() => dispose.Invoke(list, new object[] { false })));
            Assert.False(child.IsDisposed);
        }
    }
}
