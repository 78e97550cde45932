/*
 * Builds map marker bitmaps from asset icons, using the assets and resources of the current top
 * activity, which must exist. Plain markers are asset icons scaled to double size. Vehicle markers
 * place the icon at its original size onto a scaled backdrop drawable, then stack a text image of
 * the vehicle number beneath it. Every call decodes the images again.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Gms.Maps.Model;
using MvvmCross.Platform.Droid.Platform;
using MelraVan.ValvaVo.Mobile.Client.Android.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    public class NbAndroidMapImageFactory : INbAndroidMapImageFactory
    {
        private readonly IMvxAndroidCurrentTopActivity _androidCurrentTopActivity;

        public NbAndroidMapImageFactory(IMvxAndroidCurrentTopActivity androidCurrentTopActivity)
        {
            _androidCurrentTopActivity = androidCurrentTopActivity;
        }

        protected Context Context => _androidCurrentTopActivity.Activity;
        protected Resources Resources => _androidCurrentTopActivity.Activity.Resources;

        public Bitmap CreateVehicleImage(string iconPath, string number)
        {
            // A null iconPath falls back to default.png in the car_icon asset folder; the icon
            // keeps its original size (scale 1).
            var icon = CreateMarkerImage("car_icon/" + (iconPath ?? "default.png"), 1);

            var backdrop = BitmapFactory.DecodeResource(Context.Resources, Resource.Drawable.car_backdrop);
            // The backdrop is 1.3 times the icon's width and 1.3 × 1.43 times its height, so a 40
            // by 40 icon gives 52 by 74.
            var backdropResized = Bitmap.CreateScaledBitmap(
               backdrop,
                (int)(icon.Width  * 1.3),
                (int)(icon.Height * 1.3 * 1.43),
                false);
                
            var iconOnBackdrop = OverlayImage(backdropResized, icon);

            var numberBitmap  = TextToImage(number, 20, 6);

            return CombineMarker(iconOnBackdrop, numberBitmap);
        }

        private Bitmap CreateMarkerImage(string iconPath, int scale)
        {
            using (var iconStream = Context.Assets.Open(iconPath))
            {
                var icon = BitmapFactory.DecodeStream(iconStream);

                // Scale multiplies both sides in pixels, so scale 2 turns a 24 by 24 icon into 48
                // by 48.
                return Bitmap.CreateScaledBitmap(icon, icon.Width * scale, icon.Height * scale, false);
            }
        }

        public Bitmap CreateMarkerImage(string iconPath)
        {
            return CreateMarkerImage(iconPath, 2);
        }

        public Bitmap CombineMarker(Bitmap marker, Bitmap numberMarker)
        {
            var size = numberMarker.Width;

            // The result is as wide as the wider of the two images and as tall as both together.
            if (marker.Width >= numberMarker.Width)
                size = marker.Width;

            var bmOverlay = Bitmap.CreateBitmap(size, marker.Height + numberMarker.Height, Bitmap.Config.Argb8888);
            var canvas = new Canvas(bmOverlay);

            // The marker is centered horizontally and the number image is drawn left-aligned under
            // it, so a 52-wide marker over an 80-wide number starts at x = 14.
            canvas.DrawBitmap(marker, (size - marker.Width) / 2f, 0, null);
            canvas.DrawBitmap(numberMarker, 0, marker.Height, null);

            return bmOverlay;
        }

        // Наложить изображение bmp2 на bmp1
        private Bitmap OverlayImage(Bitmap bmp1, Bitmap bmp2)
        {
            var bmOverlay = Bitmap.CreateBitmap(bmp1.Width, bmp1.Height, bmp1.GetConfig());
            var canvas = new Canvas(bmOverlay);

            const int offset = 5;
            // The canvas has bmp1's size, so left and top both equal the offset, and the icon is
            // drawn 5 pixels in from the top-left corner.
            var left = canvas.Width - bmp1.Width + offset;
            var top = canvas.Height - bmp1.Height + offset;

            canvas.DrawBitmap(bmp1, new Matrix(), null);
            canvas.DrawBitmap(bmp2, left, top, null);

            return bmOverlay;
        }

        private Bitmap TextToImage(string text, float textSize, int textColor)
        {
            var textPaint = new Paint(PaintFlags.AntiAlias)
            {
                TextSize = textSize,
                Color = Color.Rgb(255, 0, 0),
                TextAlign = Paint.Align.Left
            };
            // Sizes come from the font metrics: the ascent gives the baseline, and ascent plus
            // descent gives the height. Each is rounded to the nearest pixel and then raised to at
            // least 40 by 20.
            var baseline = Math.Abs(textPaint.Ascent());
            var width = (int)(textPaint.MeasureText(text) + 0.5f); // round
            var height = (int)(baseline + textPaint.Descent() + 0.5f);

            // Minimum width / height
            width = Math.Max(width,  40);
            height = Math.Max(height, 20);

            var strokeBitmap = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
            var withStrokeCanvas = new Canvas (strokeBitmap);

            // The text is drawn in red on an opaque white background.
            withStrokeCanvas.DrawColor(Color.White);
            
            var strokePaint = new Paint
            {
                Color = Color.Rgb(255, 255, 255)
            };

            strokePaint.SetStyle(Paint.Style.Fill);
            withStrokeCanvas.DrawText(text, 0, baseline, textPaint);

            return strokeBitmap;
        }

    }
}
