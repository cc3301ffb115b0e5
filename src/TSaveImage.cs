/*
 * Holds one image being edited as shared static state: an untouched original and two working
 * copies that the rotate and flip methods change in step. SetAttributes must be called first,
 * since both edit methods do nothing while Status is false. Image_Restore rebuilds both working
 * copies from the original and resets ZoomIndex to 0, as loading does. MoveImage and MovePoint are
 * only stored here. ScaleByPercent reads no fields and returns a new bitmap.
 */
using System;
using System.Drawing;

namespace MIS
{
    public static class TSaveImage
    {
        /// <summary>
        /// Set true only after a non-null bitmap has been copied in, and set false when a load or
        /// restore throws.
        /// </summary>
        static bool _Status = false;
        static bool _MoveImage = false;
        static Point _MovePoint = Point.Empty;
        static Bitmap _img_current = null;
        static Bitmap _img_original = null;
        /// <summary>
        /// Replacing this through the img setter detaches it from _img_current, and later turns
        /// then apply to two different pictures.
        /// </summary>
        static Bitmap _img = null;
        static int _ZoomIndex = 0;
        #region Public

        public static bool Status
        {
            get { return _Status; }
        }
        public static bool MoveImage
        {
            get { return _MoveImage; }
            set { _MoveImage = value; }
        }
        public static Point MovePoint
        {
            get { return _MovePoint; }
            set { _MovePoint = value; }
        }

        public static Bitmap img_original
        {
            get { return _img_original; }
        }
        public static Bitmap img_current
        {
            get { return _img_current; }
        }
        public static Bitmap img
        {
            get { return _img; }
            set { _img = value; }
        }
        public static int ZoomIndex
        {
            get { return _ZoomIndex; }
            set { _ZoomIndex = value; }
        }

        /// <summary>
        /// Each field gets its own copy of TImg, so the caller keeps ownership of TImg and later
        /// edits never reach _img_original. A null argument leaves the earlier pictures in place
        /// but turns edits off.
        /// </summary>
        public static void SetAttributes(Bitmap TImg)
        {
            try{
            if (TImg != null)
            {
                _Status = true;
                _img_current = new Bitmap(TImg);
                _img_original = new Bitmap(TImg);
                _img = new Bitmap(TImg);
                _ZoomIndex = 0;
            }
            else
            {
                _Status = false;
            }
            }catch(Exception exp)
            {
                _Status = false;
            }
        }
        /// <summary>
        /// Value is in degrees: -90 turns counter-clockwise, 90 clockwise and 180 half way; any
        /// other value, such as 270 or 45, does nothing. A quarter turn swaps width and height,
        /// e.g. 800x600 becomes 600x800.
        /// </summary>
        public static void RotateFlip(int Value)
        {
            if (_Status && _img != null)
            {
                try
                {
                    switch (Value)
                    {
                        case -90:
                            // Each bitmap is locked on itself while it is turned, so other code
                            // that locks the same bitmap cannot draw from it halfway through.
                            lock (_img) { _img.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone); }
                            lock (_img_current) { _img_current.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone); }
                            break;
                        case 90:
                            lock (_img) { _img.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone); }
                            lock (_img_current) { _img_current.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone); }
                            break;
                        case 180:
                            lock (_img) { _img.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone); }
                            lock (_img_current) { _img_current.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone); }
                            break;
                        default:
                            break;
                    }
                }
                catch (Exception exp)
                {

                }
            }
        }
        /// <summary>
        /// true mirrors left to right, false top to bottom. Each is a quarter turn with an X flip
        /// and a quarter turn on (left to right) or back (top to bottom), because libgdiplus leaves
        /// a plain flip undone on a bitmap that was drawn on, as these copies were.
        /// </summary>
        public static void RotateFlipXY(Boolean Value)
        {
            if (_Status && _img != null)
            {
                try
                {
                    switch (Value)
                    {
                        case false:
                            // Rotate90FlipX transposes the pixels, and the quarter turn back then
                            // gives a top-to-bottom mirror; a 4x2 picture comes out 4x2 again.
                            lock (_img) { _img.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipX); _img.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone); }
                            lock (_img_current) { _img_current.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipX); _img_current.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone); }
                            break;
                        case true:
                            // After the transpose, a clockwise quarter turn gives a left-to-right
                            // mirror instead.
                            lock (_img) { _img.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipX); _img.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone); }
                            lock (_img_current) { _img_current.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipX); _img_current.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone); }
                            break;
                        default:
                            break;
                    }

                }
                catch (Exception exp)
                {

                }
            }
        }

        /// <summary>
        /// Both sides are scaled with integer division, so 1023x767 at 50 percent gives 511x383. A
        /// Percent of 0 gives a zero size, which Bitmap rejects, and the method returns null. A
        /// null imgPhoto also returns null. The caller owns the returned bitmap.
        /// </summary>
        public static Bitmap ScaleByPercent(Bitmap imgPhoto, int Percent)
        {
            Bitmap bmPhotoScale = null;
            try
            {
                int sourceWidth = imgPhoto.Width;
                int sourceHeight = imgPhoto.Height;
                int sourceX = 0;
                int sourceY = 0;

                int destX = 0;
                int destY = 0;

                int destWidth = sourceWidth * Percent / 100;
                int destHeight = sourceHeight * Percent / 100;

                bmPhotoScale = new Bitmap(destWidth, destHeight);
                // Keeps the source DPI rather than the default, where the source has one; libgdiplus
                // reports 0 for a picture that stores none.
                if (imgPhoto.HorizontalResolution > 0 && imgPhoto.VerticalResolution > 0)
                    bmPhotoScale.SetResolution(imgPhoto.HorizontalResolution, imgPhoto.VerticalResolution);
                using (Graphics grPhoto = Graphics.FromImage(bmPhotoScale))
                {
                    // Bicubic sampling is used for smoother results when shrinking or enlarging.
                    grPhoto.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    grPhoto.DrawImage(imgPhoto,
                    new Rectangle(destX, destY, destWidth, destHeight),
                    new Rectangle(sourceX, sourceY, sourceWidth, sourceHeight),
                    GraphicsUnit.Pixel);
                }
            }
            catch (Exception exp)
            {
                bmPhotoScale = null;
            }
            return bmPhotoScale;
        }
        /// <summary>
        /// Both working copies are replaced with fresh copies of the original, which undoes every
        /// rotation and flip. If no picture was ever loaded, copying the null original throws and
        /// Status becomes false.
        /// </summary>
        public static void Image_Restore()
        {
            try
            {
                _img_current = new Bitmap(_img_original);
                _img = new Bitmap(_img_original);
                _ZoomIndex = 0;
            }catch(Exception exp)
            {
                _Status = false;
            }
        }
        #endregion
    }
}
