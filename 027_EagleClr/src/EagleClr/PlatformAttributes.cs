/*
 * Translates installer kinds between the managed InstallerType enum and Eagle.InstallerType_t in
 * both directions. The two static Convert overloads mirror each other over four matching pairs,
 * and any value outside those pairs becomes the target type's unknown member instead of throwing.
 */
namespace EagleClr
{
    public class PlatformAttributes
    {
        /// <summary>
        /// Maps the four named managed kinds one to one. Any other value, including
        /// installer_unknown or an integer cast to the enum, reaches the final return and yields
        /// unknown.
        /// </summary>
        public static Eagle.InstallerType_t Convert(
            InstallerType installerType
        )
        {
            switch (installerType)
            {
                case InstallerType.installer_windows:
                    {
                        return Eagle.InstallerType_t.installerWindows;
                    }
                case InstallerType.installer_edge:
                    {
                        return Eagle.InstallerType_t.installerEdge;
                    }
                case InstallerType.installer_camera:
                    {
                        return Eagle.InstallerType_t.installerCamera;
                    }
                case InstallerType.installer_universal:
                    {
                        return Eagle.InstallerType_t.installerUniversal;
                    }
            }

            return Eagle.InstallerType_t.unknown;
        }

        ///////////////////////////////////////////////////////////////////////

        public static InstallerType Convert(
            Eagle.InstallerType_t installerType
        )
        {
            // Inverse of the other overload, so installer_edge becomes installerEdge and converts
            // back to installer_edge. Values outside the four pairs become installer_unknown,
            // which the other overload then maps to unknown, so a round trip keeps only the four
            // named kinds.
            switch (installerType)
            {
                case Eagle.InstallerType_t.installerWindows:
                    {
                        return InstallerType.installer_windows;
                    }
                case Eagle.InstallerType_t.installerEdge:
                    {
                        return InstallerType.installer_edge;
                    }
                case Eagle.InstallerType_t.installerCamera:
                    {
                        return InstallerType.installer_camera;
                    }
                case Eagle.InstallerType_t.installerUniversal:
                    {
                        return InstallerType.installer_universal;
                    }
            }

            return InstallerType.installer_unknown;
        }
    }
}
