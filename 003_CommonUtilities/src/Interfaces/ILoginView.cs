/*
 * Declares a single callback that hands a view an error text to display.
 */
using System;

namespace CommonUtilities.Interfaces
{
    public interface ILoginView
    {
        void DisplayLoginError(String error);
    }
}
