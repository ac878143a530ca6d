/*
 * Attached to an Image, clears that image's own BindingContext value each time its binding context
 * changes, and stops once the behavior is detached.
 */
using System;
using Xamarin.Forms;

#pragma warning disable

namespace find5x4p
{
    [Preserve(AllMembers = true)]
    public class CustomBehavior : Behavior<Image>
    {
        [Preserve(AllMembers = true)]
        protected override void OnAttachedTo(Image bindable)
        {
            // A null target throws before any handler is hooked up.
            if (bindable == null)
            {
                throw new InvalidOperationException("Resim Görüntülenemiyor Bellek Sorununuz Olabilir.");
            }
            bindable.BindingContextChanged += SetDinamikImage;
            base.OnAttachedTo(bindable);
        }
        [Preserve(AllMembers = true)]
        private void SetDinamikImage(object sender, EventArgs e)
        {
            (sender as Image).ClearValue(BindingContextProperty);
        }
        [Preserve(AllMembers = true)]
        protected override void OnDetachingFrom(Image bindable)
        {
            // Unsubscribing here keeps the handler from running for this image after detaching.
            bindable.BindingContextChanged -= SetDinamikImage;
            base.OnDetachingFrom(bindable);
        }

    }
}
