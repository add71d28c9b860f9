/*
 * Holds a titled System.Drawing.Bitmap and a flag for whether it was loaded from a file.
 * LoadImageData builds an instance from a path and titles it with the file name. CloseBitmap
 * disposes only bitmaps loaded that way.
 */
using System;
using System.IO;
using Ragnarok;

namespace WhaleLibrary.Model
{
    /// <summary>画像データ</summary>
    public sealed class ImageData
    {
        /// <summary>コンストラクタ</summary>
        public ImageData(string title, System.Drawing.Bitmap bitmap, bool bitmapLoaded)
        {
            // The title may be null, but the bitmap must not be.
            if (bitmap == null)
                throw new ArgumentNullException("bitmap");

            this.Title = title;
            this.Bitmap = bitmap;
            // The flag decides ownership. CloseBitmap disposes the bitmap only when this is true,
            // so a bitmap passed in with false stays for its owner to dispose.
            this.BitmapLoaded = bitmapLoaded;
        }

        /// <summary>画像のタイトル</summary>
        public string Title { get; private set; }
        /// <summary>画像</summary>
        public System.Drawing.Bitmap Bitmap { get; private set; }
        /// <summary>ファイルからビットマップを読み込んだか</summary>
        public bool BitmapLoaded { get; private set; }

        /// <summary>指定したファイルから画像データを読み込む</summary>
        public static ImageData LoadImageData(string path)
        {
            if (string.IsNullOrEmpty(path))
                throw new ArgumentNullException("path");

            try
            {
                System.Drawing.Bitmap image = new System.Drawing.Bitmap(path);
                return new ImageData(System.IO.Path.GetFileName(path), image, true);
            }
            catch (Exception ex)
            {
                // Util.ThrowIfFatal sees the exception first. Any failure that gets past it is
                // logged with the path and turned into a null result, so callers must check for
                // null.
                Util.ThrowIfFatal(ex);
                Log.ErrorException(ex, "'{0}': 指定のファイルの読み込みに失敗しました。", path);
                return null;
            }
        }

        /// <summary>ビットマップに読み込んでたものならビットマップを閉じ、Bitmapをnullに変える。</summary>
        public void CloseBitmap()
        {
            if (this.Bitmap == null)
                return;

            if (this.BitmapLoaded)
                this.Bitmap.Dispose();

            // Even a bitmap that is not disposed is dropped here. Later calls return at the null
            // check above, so repeat calls are harmless.
            this.Bitmap = null;
        }
    }
}
