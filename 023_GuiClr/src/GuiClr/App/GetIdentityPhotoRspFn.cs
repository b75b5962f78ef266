/*
 * Reports an identity photo request's error and the photo as a System.Drawing image.
 */
using EagleClr;
using System.Drawing;

namespace GuiClr.App
{
    public delegate void GetIdentityPhotoRspFn(Error error, Image profilePhoto);
}
