/*
 * A pair of IDs compared as an unordered pair, so (3, 7) and (7, 3) are equal and hash alike.
 */
namespace GuiClr.App
{
    public class ObjectIdPair
    {
        public ObjectIdPair(uint a, uint b)
        {
            First = a;
            Second = b;
        }

        public uint First { get; set; }

        public uint Second { get; set; }

        /// <summary>
        /// Both values are settable, so changing one while the pair sits in a hashed collection
        /// changes its hash.
        /// </summary>
        public override bool Equals(object obj)
        {
            var pair = obj as ObjectIdPair;
            if (pair == null)
            {
                return false;
            }

            return pair != null && ((First == pair.First && Second == pair.Second) || (First == pair.Second && Second == pair.First));
        }

        /// <summary>
        /// Hashes the smaller value first, so swapped pairs feed the same sequence and get the same
        /// code, as Equals requires.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = 43270662;

            if (First < Second)
            {
                hashCode = hashCode * -1521134295 + First.GetHashCode();
                hashCode = hashCode * -1521134295 + Second.GetHashCode();
            }
            else
            {
                hashCode = hashCode * -1521134295 + Second.GetHashCode();
                hashCode = hashCode * -1521134295 + First.GetHashCode();
            }

            return hashCode;
        }
    }
}
