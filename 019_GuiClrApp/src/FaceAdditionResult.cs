/*
 * Holds the outcome of adding one face, and its error can be recorded only once.
 */
using EagleClr;

namespace GuiClr.App
{
    public class FaceAdditionResult : IFaceAdditionResult
    {
        public FaceAdditionResult(string shortDescription)
        {
            this.IsFrozen = false;
            this.ShortDescription = shortDescription;
            this.m_error = Error.SUCCESS;
        }

        public bool IsFrozen { get; private set; }

        public string ShortDescription { get; }

        public Error Error
        {
            get => m_error;
            // The first assignment wins and freezes the result, so later assignments, even of
            // SUCCESS, are ignored.
            set
            {
                if (!this.IsFrozen)
                {
                    this.m_error = value;
                }

                this.IsFrozen = true;
            }
        }

        private Error m_error;
    }
}
