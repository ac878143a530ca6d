/*
 * Works like the Image behavior, but for an ImageButton: on every BindingContextChanged the
 * button's own BindingContext value is cleared, until the behavior is detached.
 */
using Xamarin.Forms;
using System;

#pragma warning disable

namespace find5x4p
{
    [Preserve(AllMembers = true)]
    class ImgBtnBehaviors : Behavior<ImageButton>
    {
        [Preserve(AllMembers = true)]
        protected override void OnAttachedTo(ImageButton bindable)
        {
            // A null target throws before any handler is subscribed.
            if(bindable == null)
            {
                throw new InvalidOperationException("Resim Görüntülenemiyor Bellek Sorununuz Olabilir.");
            }
            bindable.BindingContextChanged += SetDinamikImage;
            base.OnAttachedTo(bindable);
        }
        [Preserve(AllMembers = true)]
        private void SetDinamikImage(object sender, EventArgs e)
        {
            (sender as ImageButton).ClearValue(BindingContextProperty);
        }

        [Preserve(AllMembers = true)]
        protected override void OnDetachingFrom(ImageButton bindable)
        {
            // Removes the handler added in OnAttachedTo.
            bindable.BindingContextChanged -= SetDinamikImage;
            base.OnDetachingFrom(bindable);
        }

    }
}
