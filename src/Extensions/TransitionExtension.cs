using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ManagementToolbox.Extensions
{
    /// <summary>
    /// Provides animations for Form elements. Currently supported transitions are Fade Out sequence, Fade In animation
    /// </summary>
    public static class TransitionExtension
    {
        /// <summary>
        /// Fade and animate the Form from opacity 0 going opaque (100%)
        /// </summary>
        /// <param name="form">Form to transition on</param>
        /// <param name="interval">Int value for interval. Default is 5</param>
        public async static void FadeIn(this Form form, int interval = 5)
        {
            // async void: the caller gets control back at the first await and cannot await or
            // observe the fade.
            if (form.Disposing || form.IsDisposed)
            {
                return;
            }

            while (form.Opacity < 1)
            {
                await Task.Delay(interval);
                // Steps of 0.05 take about 20 ticks from 0, so a full fade lasts at least 20 ×
                // interval ms.
                form.Opacity += 0.05;
            }

            // Sets the exact end value, since repeated 0.05 steps may not land exactly on 1.
            form.Opacity = 1;
        }

        /// <summary>
        /// Fade and animate the Form from opacity 100% going transparent (0%)
        /// </summary>
        /// <param name="form">Form to transition on</param>
        /// <param name="interval">Int value for interval. Default is 5</param>
        public async static void FadeOut(this Form form, int interval = 5)
        {
            if (form.Disposing || form.IsDisposed)
            {
                return;
            }

            while (form.Opacity > 0)
            {
                await Task.Delay(interval);
                form.Opacity -= 0.05;
            }

            form.Opacity = 0;
        }
    }

}
