/*
 * Managed model for user input that surfaces pointer movement, zoom, playback and action events.
 * Each raise_ helper fires its event only when it has subscribers. OnInputAction_ converts native
 * action codes into InputActionType values and raises Action. Disposal runs local teardown first
 * and then always hands off to NativeModelBase.Dispose.
 */
using System;

namespace GuiClr.App
{
    public partial class InputVC : Owl.NativeModelBase
    {
        public InputVC()
        {
        }

        public event FloatFloatHandler Move;
        protected void raise_Move(float value0, float value1)
        {
            // Invoking an event with no subscribers would throw NullReferenceException, so the
            // null check comes first.
            if (Move != null)
            {
                Move(value0, value1);
            }
            return;
        }

        //
        // An event containing the ratio to zoom.  A value of 0.0 corresponds to zoom out
        // 1.0 corresponds to zoom in.
        public event FloatHandler Zoom;
        protected void raise_Zoom(float value0)
        {
            if (Zoom != null)
            {
                Zoom(value0);
            }
            return;
        }

        public event FloatHandler Playback;
        protected void raise_Playback(float value0)
        {
            if (Playback != null)
            {
                Playback(value0);
            }
            return;
        }

        public event InputActionHandler Action;
        protected void raise_Action(InputActionType value0, InputActionType value1)
        {
            if (Action != null)
            {
                Action(value0, value1);
            }
            return;
        }

        protected void OnInputAction_(CmnClient.Input.InputAction_t primary, CmnClient.Input.InputAction_t secondary)
        {
            // The casts keep the underlying numbers, so each native code becomes the
            // InputActionType member with the same value.
            raise_Action((InputActionType)primary, (InputActionType)secondary);
        }

        private void Destruct_()
        {
            return;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.Destruct_();
                } finally
                {
                    // Inside finally, so the base class still tears down the native model even if
                    // Destruct_ throws.
                    base.Dispose(true);
                }
            }else
            {
                try
                {
                    this.Destruct_();
                }
                finally
                {
                    // Passes false along so the base sees the same disposal path this call took.
                    base.Dispose(false);
                }
            }
            return;
        }
    }
}
