using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace FenvoBex.Hal.Vendors.Elrevex
{
    /// <summary>
    /// A window that turns two message ids into the StreamPause and StreamResume events. The
    /// handlers run synchronously on the thread processing the message.
    /// </summary>
    public class ElrevexEventHandlerControl : UserControl
    {
        // Define a delegate for parameterless stream notifications
        public delegate void UniversalHandler();

        // Define an event handler that uses the delegate
        public event UniversalHandler StreamPause;

        // Define an event handler that uses the delegate
        public event UniversalHandler StreamResume;




        public ElrevexEventHandlerControl() 
        {
            InitializeComponent();
            // Created at construction so the window exists for messages to be sent to it.
            this.CreateControl();
        }

        protected override void WndProc(ref Message m)
        {
            // Only these two message ids are translated. Every message, including these, is still
            // passed to base.WndProc.
            if (m.Msg == 1034)
            {
                PauseStream();
            }
            else if (m.Msg == 1044)
            {
                ResumeStream();
            }

            base.WndProc(ref m);
        }
            

        private void PauseStream()
        {
            FireStreamPause();
        }

        private void ResumeStream()
        {
            FireStreamResume();
        }

        private void FireStreamPause()
        { // If we have any people listening...
            // With no subscribers, the message raises nothing.
            if (StreamPause != null)
            {
                // ...tell them that something has happened
                StreamPause();
            }
        }

        private void FireStreamResume()
        { // If we have any people listening...
            if (StreamResume != null)
            {
                // ...tell them that something has happened
                StreamResume();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    #region Component Designer generated code

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

    #endregion
    }
}
