/*
 * Lets a WPF PasswordBox take part in data binding through two attached properties: BindPassword
 * turns syncing on for a box, and BoundPassword holds a bindable copy of its Password. Typing
 * raises PasswordChanged, whose handler copies the box's Password into BoundPassword; a binding
 * that changes BoundPassword pushes the new text into the box instead. A private per-box
 * UpdatingPassword flag, and detaching the handler during assignment, keep the two directions from
 * feeding into each other. BindPassword must be true on a box before BoundPassword changes reach
 * it.
 */
using System.Windows;
using System.Windows.Controls;

namespace CommonUtilities.General
{
    public static class PasswordBoxAssistant
    {
        /// <summary>
        /// Attached string property meant to be bound; it defaults to the empty string, so its
        /// callback first runs once a value differing from that is set.
        /// </summary>
        public static readonly DependencyProperty BoundPassword =
            DependencyProperty.RegisterAttached("BoundPassword", typeof(string), typeof(PasswordBoxAssistant), new PropertyMetadata(string.Empty, OnBoundPasswordChanged));

        private static void OnBoundPasswordChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PasswordBox box = d as PasswordBox;
            // Changes are ignored on anything that is not a PasswordBox, and on boxes where
            // BindPassword is false.
            if (box == null || !GetBindPassword(d))
                return;

            // The handler is detached while Password is assigned so the assignment does not raise
            // PasswordChanged and write the same text back into BoundPassword; removing then
            // re-adding the same static method leaves it subscribed once.
            box.PasswordChanged -= new RoutedEventHandler(HandlePasswordChanged);

            string newPassword = (string)e.NewValue;

            // When the change came from HandlePasswordChanged the box already holds this text, so
            // it is not reassigned.
            if (!GetUpdatingPassword(box))
                box.Password = newPassword;

            box.PasswordChanged += new RoutedEventHandler(HandlePasswordChanged);

        }

        public static readonly DependencyProperty BindPassword =
            DependencyProperty.RegisterAttached("BindPassword", typeof(bool), typeof(PasswordBoxAssistant), new PropertyMetadata(false, OnBindPasswordChanged));

        /// <summary>
        /// Private per-box flag that is true only while HandlePasswordChanged is writing
        /// BoundPassword.
        /// </summary>
        private static readonly DependencyProperty UpdatingPassword =
            DependencyProperty.RegisterAttached("UpdatingPassword", typeof(bool), typeof(PasswordBoxAssistant), new PropertyMetadata(false));

        private static void OnBindPasswordChanged(DependencyObject dp, DependencyPropertyChangedEventArgs e)
        {
            PasswordBox box = dp as PasswordBox;

            if (box == null)
                return;

            // IMHO Using the old and the new value leads to lesser (no) headaches
            bool oldValue = (bool)e.OldValue;
            bool newValue = (bool)e.NewValue;

            // The subscription follows the flag: unsubscribe when it was true and subscribe when
            // it becomes true; the callback only runs on a real change, so the handler is not
            // added twice.
            if (oldValue)
                box.PasswordChanged -= new RoutedEventHandler(HandlePasswordChanged);

            if (newValue)
                box.PasswordChanged += new RoutedEventHandler(HandlePasswordChanged);
        }

        private static void HandlePasswordChanged(object sender, RoutedEventArgs e)
        {
            PasswordBox box = sender as PasswordBox;

            // Raising the flag around the write tells OnBoundPasswordChanged, which this
            // SetBoundPassword call triggers synchronously, to leave box.Password alone.
            SetUpdatingPassword(box, true);
            SetBoundPassword(box, box.Password);
            SetUpdatingPassword(box, false);
        }

        public static void SetBindPassword(DependencyObject dp, bool value)
        {
            dp.SetValue(BindPassword, value);
        }

        public static bool GetBindPassword(DependencyObject dp)
        {
            return (bool)dp.GetValue(BindPassword);
        }

        public static string GetBoundPassword(DependencyObject dp)
        {
            return (string)dp.GetValue(BoundPassword);
        }
        public static void SetBoundPassword(DependencyObject dp, string value)
        {
            dp.SetValue(BoundPassword, value);
        }

        private static bool GetUpdatingPassword(DependencyObject dp)
        {
            return (bool)dp.GetValue(UpdatingPassword);
        }

        private static void SetUpdatingPassword(DependencyObject dp, bool value)
        {
            dp.SetValue(UpdatingPassword, value);
        }
    }
}
