/*
 * Turns a CameraResolutions value into pixel width and height, either as a System.Drawing.Size
 * through the static helper or as an object whose width and height are fixed once it is built.
 * Both map the eleven listed values to the same sizes, but they differ for any other value: the
 * helper falls back to 640x480, the object to 0x0.
 */
namespace Bridelor.Core
{
    public class CameraResolutionsHelper
    {
        public static System.Drawing.Size GetSizeFromResolution(CameraResolutions camRes)
        {
            // Example: Resolution_07_1280x720 gives Size(1280, 720), width first.
            switch (camRes)
            {
                case CameraResolutions.Resolution_01_160x120:
                    return new System.Drawing.Size(160, 120);
                case CameraResolutions.Resolution_02_176x144:
                    return new System.Drawing.Size(176, 144);
                case CameraResolutions.Resolution_03_320x240:
                    return new System.Drawing.Size(320, 240);
                case CameraResolutions.Resolution_04_352x288:
                    return new System.Drawing.Size(352, 288);
                case CameraResolutions.Resolution_05_640x480:
                    return new System.Drawing.Size(640, 480);
                case CameraResolutions.Resolution_06_800x600:
                    return new System.Drawing.Size(800, 600);
                case CameraResolutions.Resolution_07_1280x720:
                    return new System.Drawing.Size(1280, 720);
                case CameraResolutions.Resolution_08_1600x1200:
                    return new System.Drawing.Size(1600, 1200);
                case CameraResolutions.Resolution_09_1920x1080:
                    return new System.Drawing.Size(1920, 1080);
                case CameraResolutions.Resolution_10_2048x1536:
                    return new System.Drawing.Size(2048, 1536);
                case CameraResolutions.Resolution_11_2592x1944:
                    return new System.Drawing.Size(2592, 1944);
                // An unlisted value, such as an integer cast to the enum, gives 640x480 rather
                // than throwing, so a caller cannot tell it apart from Resolution_05_640x480.
                default:
                    return new System.Drawing.Size(640, 480);
            }
        }
    }

    public class CameraResolutionSize
    {
        public CameraResolutionSize(CameraResolutions cameraResolution)
        {
            // Each case sets both sides together, so Width and Height always come from the same
            // entry.
            switch (cameraResolution)
            {
                case CameraResolutions.Resolution_01_160x120:
                   this.Width = 160;
                   this.Height = 120;
                   break;

                case CameraResolutions.Resolution_02_176x144:
                   this.Width = 176;
                   this.Height = 144;
                   break;

                case CameraResolutions.Resolution_03_320x240:
                   this.Width = 320;
                   this.Height = 240;
                   break;

                case CameraResolutions.Resolution_04_352x288:
                   this.Width = 352;
                   this.Height = 288;
                   break;

                case CameraResolutions.Resolution_05_640x480:
                   this.Width = 640;
                   this.Height = 480;
                   break;

                case CameraResolutions.Resolution_06_800x600:
                   this.Width = 800;
                   this.Height = 600;
                   break;

                case CameraResolutions.Resolution_07_1280x720:
                   this.Width = 1280;
                   this.Height = 720;
                   break;

                case CameraResolutions.Resolution_08_1600x1200:
                   this.Width = 1600;
                   this.Height = 1200;
                   break;

                case CameraResolutions.Resolution_09_1920x1080:
                   this.Width = 1920;
                   this.Height = 1080;
                   break;

                case CameraResolutions.Resolution_10_2048x1536:
                   this.Width = 2048;
                   this.Height = 1536;
                   break;

                case CameraResolutions.Resolution_11_2592x1944:
                   this.Width = 2592;
                   this.Height = 1944;
                   break;

                // Any other value leaves both sides 0, which a caller can test to find an unmapped
                // resolution.
                default:
                   this.Width = 0;
                   this.Height = 0;
                   break;
            }
        }

        /// <summary>
        /// Set only by the constructor; the private setters keep the size from changing after
        /// creation.
        /// </summary>
        public int Width { get; private set; }
        public int Height { get; private set; }
    }

}
