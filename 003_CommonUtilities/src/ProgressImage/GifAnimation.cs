/*
 * Plays the embedded wait.gif in a WPF Image by swapping in decoded frames on a dispatcher timer.
 * SetImage must come before Start, because Start and each tick write to the image. Stop halts the
 * timer and hides the image, and it also works when no image was ever set.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace CommonUtilities.ProgressImage
{
    /// <summary>
    /// Plays the embedded wait animation (wait.gif) in an Image control of a page, frame by frame.
    /// Create it on the page's thread; its Dispatcher is that thread's.
    /// </summary>
    public class GifAnimation : DispatcherObject
    {
        private readonly GifBitmapDecoder _decoder;
        private readonly DispatcherTimer _timer;
        private Image _image;
        private int _frame;

        public GifAnimation()
        {
            // OnLoad decodes all the frames up front, so each tick only indexes into Frames.
            _decoder = new GifBitmapDecoder(typeof(GifAnimation).Assembly.GetManifestResourceStream("CommonUtilities.ProgressImage.wait.gif"),
                                            BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
            // The timer uses the creating thread's Dispatcher, so OnTick runs on that thread and
            // can touch the Image.
            _timer = new DispatcherTimer(DispatcherPriority.Normal, Dispatcher);
            // Each frame stays on screen for 150 ms.
            _timer.Interval = TimeSpan.FromMilliseconds(150);
            _timer.Tick += OnTick;
        }

        public void SetImage(Image image)
        {
            _image = image;
        }

        public void Start()
        {
            // Every Start plays again from the first frame, whatever frame the last run stopped
            // on.
            _frame = 0;
            _image.Source = _decoder.Frames[_frame];
            _image.Visibility = System.Windows.Visibility.Visible;
            _timer.Start();
        }

        public void Stop()
        {
            _timer.Stop();
            if (_image != null)
            {
                _image.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        private void OnTick(object sender, EventArgs e)
        {
            // Wraps at the end; with 12 frames, frame 11 goes to (11+1)%12 = 0.
            _frame = (_frame + 1) % _decoder.Frames.Count;
            _image.Source = _decoder.Frames[_frame];
        }
    }
}
