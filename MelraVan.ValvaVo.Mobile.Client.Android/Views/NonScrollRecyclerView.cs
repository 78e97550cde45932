/*
 * A recycler view that measures itself to the full height of its content instead of scrolling, so
 * an enclosing scroll container can scroll the whole list.
 */
using System;

using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

using MvvmCross.Droid.Support.V7.RecyclerView;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Views
{
    public class NonScrollRecyclerView : MvxRecyclerView
    {
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // The top two bits of a measure spec hold the mode, so MaxValue >> 2 is the largest
            // size that fits. AtMost lets the list take as much height as its rows need.
            int newHeightSpec = MeasureSpec.MakeMeasureSpec(Int32.MaxValue >> 2, MeasureSpecMode.AtMost);
            base.OnMeasure(widthMeasureSpec, newHeightSpec);
            // The measured height is written back into the layout params so the parent lays the
            // view out at that full height.
            LayoutParameters.Height = MeasuredHeight;
        }

        public NonScrollRecyclerView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public NonScrollRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public NonScrollRecyclerView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        public NonScrollRecyclerView(Context context, IAttributeSet attrs, int defStyle, MvvmCross.Droid.Support.V7.RecyclerView.IMvxRecyclerAdapter adapter) : base(context, attrs, defStyle, adapter)
        {
        }
    }
}
