using std;

namespace Owl
{
    partial class StringOps
    {
        /// <summary>
        /// string_t is the native std::string under its typedef name (023's older UserRightsVC
        /// callbacks name it so); it is read as the same std::string.
        /// </summary>
        public static unsafe string StdStringToSystemString(string_t* utf8String)
        {
            return StdStringToSystemString((o*)utf8String);
        }
    }
}
