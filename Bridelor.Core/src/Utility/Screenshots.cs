namespace Bridelor.Core.Utility
{
    /// <summary>
    /// Допоміжні матеріали для роботи з зображеннями
    /// </summary>
    public static class Screenshots
    {
        /// <summary>
        /// Створює та повертає картинку з форми
        /// </summary>
        /// <param name="form">Форма, для якої потрібно зробити знімок</param>
        /// <returns>Знімок форми</returns>
        public static System.Drawing.Image TakeScreenshot(System.Windows.Forms.Form form)
        {
            // The copy reads pixels from the form's on-screen device context, so any window
            // overlapping the client area or off-screen parts end up in the image as they appear
            // on screen.
            using System.Drawing.Graphics dfPhotoScreen = form.CreateGraphics();
            // Зробити зображення розмірами форми
            System.Drawing.Image bmResultBitmap = new System.Drawing.Bitmap(
                form.ClientRectangle.Width,
                form.ClientRectangle.Height, 
                dfPhotoScreen);
            // Створити пам'ять
            using System.Drawing.Graphics dfMemoryGraphics = System.Drawing.Graphics.FromImage(bmResultBitmap);
            // Both device contexts must be released before the graphics objects are used again; no
            // GDI+ drawing is valid while an HDC is held.
            nint intPhotoScreenPointer = dfPhotoScreen.GetHdc();
            nint intMemoryPointer = dfMemoryGraphics.GetHdc();
            NativeMethods.BitBlt(intMemoryPointer, 0, 0, form.ClientRectangle.Width, 
                form.ClientRectangle.Height, intPhotoScreenPointer, 0, 0, (int)System.Drawing.CopyPixelOperation.SourceCopy);
            // Вітдати пам'ять
            dfPhotoScreen.ReleaseHdc(intPhotoScreenPointer);
            // The HDCs are released here and the two Graphics objects are disposed on return; the
            // caller owns the returned bitmap.
            dfMemoryGraphics.ReleaseHdc(intMemoryPointer);
            return bmResultBitmap;
        }
    }
}
